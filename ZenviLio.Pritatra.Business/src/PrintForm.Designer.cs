namespace ZenviLio.Pritatra.Business
{
    partial class PrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbbNotes = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBestFitCols = new System.Windows.Forms.CheckBox();
            this.cbUseMax = new System.Windows.Forms.CheckBox();
            this.cbShowColor = new System.Windows.Forms.CheckBox();
            this.cbShowShadows = new System.Windows.Forms.CheckBox();
            this.cbShowBorder = new System.Windows.Forms.CheckBox();
            this.cbShowGrid = new System.Windows.Forms.CheckBox();
            this.cbShowRowHeaders = new System.Windows.Forms.CheckBox();
            this.cbShowColumnHeaders = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numPageTo = new CountUpDown();
            this.numPageFrom = new CountUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.rbRangeFromTo = new System.Windows.Forms.RadioButton();
            this.rbRangeCurrentPage = new System.Windows.Forms.RadioButton();
            this.rbRangeSelectCell = new System.Windows.Forms.RadioButton();
            this.rbRangeAll = new System.Windows.Forms.RadioButton();
            this.cbVerticalCenter = new System.Windows.Forms.CheckBox();
            this.cbHorizontalCenter = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbbPaperSize = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtFoot = new System.Windows.Forms.TextBox();
            this.txtHead = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBottom = new System.Windows.Forms.TextBox();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rbLandscape = new System.Windows.Forms.RadioButton();
            this.rbPortrait = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbbPrinter = new System.Windows.Forms.ComboBox();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rbOverThenDown = new System.Windows.Forms.RadioButton();
            this.rbDownThenOver = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numPagesTall = new CountUpDown();
            this.numPagesWide = new CountUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numZoomFactor = new CountUpDown();
            this.rbZoom2 = new System.Windows.Forms.RadioButton();
            this.rbZoom1 = new System.Windows.Forms.RadioButton();
            this.timerPrint = new System.Windows.Forms.Timer(this.components);
            this.panelCenter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPageTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPageFrom)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPagesTall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPagesWide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZoomFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.tabControl1);
            this.panelCenter.Size = new System.Drawing.Size(359, 287);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.tabControl1, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(197, 256);
            this.btnCancel.Size = new System.Drawing.Size(120, 23);
            this.btnCancel.Text = "预览";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(42, 256);
            this.btnOK.Size = new System.Drawing.Size(120, 23);
            this.btnOK.Text = "打印";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbbNotes);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cbBestFitCols);
            this.groupBox2.Controls.Add(this.cbUseMax);
            this.groupBox2.Controls.Add(this.cbShowColor);
            this.groupBox2.Controls.Add(this.cbShowShadows);
            this.groupBox2.Controls.Add(this.cbShowBorder);
            this.groupBox2.Controls.Add(this.cbShowGrid);
            this.groupBox2.Controls.Add(this.cbShowRowHeaders);
            this.groupBox2.Controls.Add(this.cbShowColumnHeaders);
            this.groupBox2.Location = new System.Drawing.Point(8, 97);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 99);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "打印选项";
            // 
            // cbbNotes
            // 
            this.cbbNotes.FormattingEnabled = true;
            this.cbbNotes.Items.AddRange(new object[] {
            "无",
            "在表单的结束部分",
            "在表单上显示"});
            this.cbbNotes.Location = new System.Drawing.Point(217, 34);
            this.cbbNotes.Name = "cbbNotes";
            this.cbbNotes.Size = new System.Drawing.Size(101, 20);
            this.cbbNotes.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(215, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 33;
            this.label8.Text = "注释";
            // 
            // cbBestFitCols
            // 
            this.cbBestFitCols.AutoSize = true;
            this.cbBestFitCols.Location = new System.Drawing.Point(140, 76);
            this.cbBestFitCols.Name = "cbBestFitCols";
            this.cbBestFitCols.Size = new System.Drawing.Size(72, 16);
            this.cbBestFitCols.TabIndex = 7;
            this.cbBestFitCols.Text = "草稿品质";
            // 
            // cbUseMax
            // 
            this.cbUseMax.AutoSize = true;
            this.cbUseMax.Location = new System.Drawing.Point(140, 57);
            this.cbUseMax.Name = "cbUseMax";
            this.cbUseMax.Size = new System.Drawing.Size(48, 16);
            this.cbUseMax.TabIndex = 6;
            this.cbUseMax.Text = "套打";
            // 
            // cbShowColor
            // 
            this.cbShowColor.AutoSize = true;
            this.cbShowColor.Location = new System.Drawing.Point(59, 76);
            this.cbShowColor.Name = "cbShowColor";
            this.cbShowColor.Size = new System.Drawing.Size(72, 16);
            this.cbShowColor.TabIndex = 5;
            this.cbShowColor.Text = "单色打印";
            // 
            // cbShowShadows
            // 
            this.cbShowShadows.AutoSize = true;
            this.cbShowShadows.Location = new System.Drawing.Point(140, 19);
            this.cbShowShadows.Name = "cbShowShadows";
            this.cbShowShadows.Size = new System.Drawing.Size(48, 16);
            this.cbShowShadows.TabIndex = 4;
            this.cbShowShadows.Text = "阴影";
            // 
            // cbShowBorder
            // 
            this.cbShowBorder.AutoSize = true;
            this.cbShowBorder.Location = new System.Drawing.Point(140, 38);
            this.cbShowBorder.Name = "cbShowBorder";
            this.cbShowBorder.Size = new System.Drawing.Size(48, 16);
            this.cbShowBorder.TabIndex = 3;
            this.cbShowBorder.Text = "边框";
            // 
            // cbShowGrid
            // 
            this.cbShowGrid.AutoSize = true;
            this.cbShowGrid.Location = new System.Drawing.Point(59, 57);
            this.cbShowGrid.Name = "cbShowGrid";
            this.cbShowGrid.Size = new System.Drawing.Size(60, 16);
            this.cbShowGrid.TabIndex = 2;
            this.cbShowGrid.Text = "网格线";
            // 
            // cbShowRowHeaders
            // 
            this.cbShowRowHeaders.AutoSize = true;
            this.cbShowRowHeaders.Location = new System.Drawing.Point(59, 38);
            this.cbShowRowHeaders.Name = "cbShowRowHeaders";
            this.cbShowRowHeaders.Size = new System.Drawing.Size(60, 16);
            this.cbShowRowHeaders.TabIndex = 1;
            this.cbShowRowHeaders.Text = "行标题";
            // 
            // cbShowColumnHeaders
            // 
            this.cbShowColumnHeaders.AutoSize = true;
            this.cbShowColumnHeaders.Location = new System.Drawing.Point(59, 19);
            this.cbShowColumnHeaders.Name = "cbShowColumnHeaders";
            this.cbShowColumnHeaders.Size = new System.Drawing.Size(60, 16);
            this.cbShowColumnHeaders.TabIndex = 0;
            this.cbShowColumnHeaders.Text = "列标题";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numPageTo);
            this.groupBox1.Controls.Add(this.numPageFrom);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbRangeFromTo);
            this.groupBox1.Controls.Add(this.rbRangeCurrentPage);
            this.groupBox1.Controls.Add(this.rbRangeSelectCell);
            this.groupBox1.Controls.Add(this.rbRangeAll);
            this.groupBox1.Location = new System.Drawing.Point(6, 105);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 106);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "范围";
            // 
            // numPageTo
            // 
            this.numPageTo.Location = new System.Drawing.Point(255, 80);
            this.numPageTo.Name = "numPageTo";
            this.numPageTo.Size = new System.Drawing.Size(38, 21);
            this.numPageTo.TabIndex = 8;
            // 
            // numPageFrom
            // 
            this.numPageFrom.Location = new System.Drawing.Point(175, 80);
            this.numPageFrom.Name = "numPageFrom";
            this.numPageFrom.Size = new System.Drawing.Size(39, 21);
            this.numPageFrom.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(226, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "到";
            // 
            // rbRangeFromTo
            // 
            this.rbRangeFromTo.AutoSize = true;
            this.rbRangeFromTo.Location = new System.Drawing.Point(100, 82);
            this.rbRangeFromTo.Name = "rbRangeFromTo";
            this.rbRangeFromTo.Size = new System.Drawing.Size(47, 16);
            this.rbRangeFromTo.TabIndex = 3;
            this.rbRangeFromTo.Text = "页面";
            this.rbRangeFromTo.CheckedChanged += new System.EventHandler(this.rbRangeFromTo_CheckedChanged);
            // 
            // rbRangeCurrentPage
            // 
            this.rbRangeCurrentPage.AutoSize = true;
            this.rbRangeCurrentPage.Location = new System.Drawing.Point(100, 48);
            this.rbRangeCurrentPage.Name = "rbRangeCurrentPage";
            this.rbRangeCurrentPage.Size = new System.Drawing.Size(59, 16);
            this.rbRangeCurrentPage.TabIndex = 2;
            this.rbRangeCurrentPage.Text = "当前页";
            // 
            // rbRangeSelectCell
            // 
            this.rbRangeSelectCell.AutoSize = true;
            this.rbRangeSelectCell.Location = new System.Drawing.Point(223, 20);
            this.rbRangeSelectCell.Name = "rbRangeSelectCell";
            this.rbRangeSelectCell.Size = new System.Drawing.Size(95, 16);
            this.rbRangeSelectCell.TabIndex = 1;
            this.rbRangeSelectCell.Text = "选择的单元格";
            this.rbRangeSelectCell.Visible = false;
            this.rbRangeSelectCell.CheckedChanged += new System.EventHandler(this.rbRangeSelectCell_CheckedChanged);
            // 
            // rbRangeAll
            // 
            this.rbRangeAll.AutoSize = true;
            this.rbRangeAll.Location = new System.Drawing.Point(100, 13);
            this.rbRangeAll.Name = "rbRangeAll";
            this.rbRangeAll.Size = new System.Drawing.Size(47, 16);
            this.rbRangeAll.TabIndex = 0;
            this.rbRangeAll.Text = "所有";
            // 
            // cbVerticalCenter
            // 
            this.cbVerticalCenter.AutoSize = true;
            this.cbVerticalCenter.Location = new System.Drawing.Point(180, 20);
            this.cbVerticalCenter.Name = "cbVerticalCenter";
            this.cbVerticalCenter.Size = new System.Drawing.Size(48, 16);
            this.cbVerticalCenter.TabIndex = 34;
            this.cbVerticalCenter.Text = "垂直";
            this.cbVerticalCenter.UseVisualStyleBackColor = true;
            // 
            // cbHorizontalCenter
            // 
            this.cbHorizontalCenter.AutoSize = true;
            this.cbHorizontalCenter.Location = new System.Drawing.Point(59, 20);
            this.cbHorizontalCenter.Name = "cbHorizontalCenter";
            this.cbHorizontalCenter.Size = new System.Drawing.Size(48, 16);
            this.cbHorizontalCenter.TabIndex = 33;
            this.cbHorizontalCenter.Text = "水平";
            this.cbHorizontalCenter.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 31;
            this.label7.Text = "纸张尺寸";
            // 
            // cbbPaperSize
            // 
            this.cbbPaperSize.FormattingEnabled = true;
            this.cbbPaperSize.Location = new System.Drawing.Point(73, 10);
            this.cbbPaperSize.Name = "cbbPaperSize";
            this.cbbPaperSize.Size = new System.Drawing.Size(261, 20);
            this.cbbPaperSize.TabIndex = 30;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtFoot);
            this.groupBox3.Controls.Add(this.txtHead);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtBottom);
            this.groupBox3.Controls.Add(this.txtTop);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtRight);
            this.groupBox3.Controls.Add(this.txtLeft);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(6, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 83);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "页边距(mm)";
            // 
            // txtFoot
            // 
            this.txtFoot.Location = new System.Drawing.Point(315, 55);
            this.txtFoot.Name = "txtFoot";
            this.txtFoot.Size = new System.Drawing.Size(58, 21);
            this.txtFoot.TabIndex = 11;
            this.txtFoot.Text = "0";
            this.txtFoot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFoot.Visible = false;
            // 
            // txtHead
            // 
            this.txtHead.Location = new System.Drawing.Point(315, 18);
            this.txtHead.Name = "txtHead";
            this.txtHead.Size = new System.Drawing.Size(58, 21);
            this.txtHead.TabIndex = 10;
            this.txtHead.Text = "0";
            this.txtHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHead.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(289, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "脚";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(289, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "头";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Visible = false;
            // 
            // txtBottom
            // 
            this.txtBottom.Location = new System.Drawing.Point(198, 51);
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new System.Drawing.Size(58, 21);
            this.txtBottom.TabIndex = 7;
            this.txtBottom.Text = "0";
            this.txtBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(80, 48);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(58, 21);
            this.txtTop.TabIndex = 6;
            this.txtTop.Text = "0";
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(178, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "下";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "上";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRight
            // 
            this.txtRight.Location = new System.Drawing.Point(199, 18);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(57, 21);
            this.txtRight.TabIndex = 3;
            this.txtRight.Text = "0";
            this.txtRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(81, 18);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(57, 21);
            this.txtLeft.TabIndex = 2;
            this.txtLeft.Text = "0";
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "右";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(60, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "左";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox2);
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.rbLandscape);
            this.groupBox4.Controls.Add(this.rbPortrait);
            this.groupBox4.Location = new System.Drawing.Point(6, 35);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 64);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "方向";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(216, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 25;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(84, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // rbLandscape
            // 
            this.rbLandscape.Location = new System.Drawing.Point(255, 26);
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.Size = new System.Drawing.Size(58, 18);
            this.rbLandscape.TabIndex = 3;
            this.rbLandscape.Text = "横向";
            // 
            // rbPortrait
            // 
            this.rbPortrait.Location = new System.Drawing.Point(120, 26);
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.Size = new System.Drawing.Size(52, 18);
            this.rbPortrait.TabIndex = 1;
            this.rbPortrait.Text = "纵向";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(6, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(348, 243);
            this.tabControl1.TabIndex = 35;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.cbbPaperSize);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.cbbPrinter);
            this.tabPage1.Controls.Add(this.labelPrinter);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(340, 217);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "页面";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbbPrinter
            // 
            this.cbbPrinter.Enabled = false;
            this.cbbPrinter.FormattingEnabled = true;
            this.cbbPrinter.Location = new System.Drawing.Point(73, 10);
            this.cbbPrinter.Name = "cbbPrinter";
            this.cbbPrinter.Size = new System.Drawing.Size(261, 20);
            this.cbbPrinter.TabIndex = 33;
            this.cbbPrinter.SelectedIndexChanged += new System.EventHandler(this.cbbPrinter_SelectedIndexChanged);
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(21, 13);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(41, 12);
            this.labelPrinter.TabIndex = 34;
            this.labelPrinter.Text = "打印机";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(340, 217);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "内边距";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rbOverThenDown);
            this.groupBox9.Controls.Add(this.rbDownThenOver);
            this.groupBox9.Location = new System.Drawing.Point(6, 159);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(328, 48);
            this.groupBox9.TabIndex = 36;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "打印顺序";
            // 
            // rbOverThenDown
            // 
            this.rbOverThenDown.AutoSize = true;
            this.rbOverThenDown.Location = new System.Drawing.Point(180, 21);
            this.rbOverThenDown.Name = "rbOverThenDown";
            this.rbOverThenDown.Size = new System.Drawing.Size(95, 16);
            this.rbOverThenDown.TabIndex = 1;
            this.rbOverThenDown.TabStop = true;
            this.rbOverThenDown.Text = "先折行再向下";
            this.rbOverThenDown.UseVisualStyleBackColor = true;
            // 
            // rbDownThenOver
            // 
            this.rbDownThenOver.AutoSize = true;
            this.rbDownThenOver.Location = new System.Drawing.Point(59, 21);
            this.rbDownThenOver.Name = "rbDownThenOver";
            this.rbDownThenOver.Size = new System.Drawing.Size(95, 16);
            this.rbDownThenOver.TabIndex = 0;
            this.rbDownThenOver.TabStop = true;
            this.rbDownThenOver.Text = "先向下再折行";
            this.rbDownThenOver.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbHorizontalCenter);
            this.groupBox7.Controls.Add(this.cbVerticalCenter);
            this.groupBox7.Location = new System.Drawing.Point(6, 104);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(328, 48);
            this.groupBox7.TabIndex = 35;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "居中方式";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(340, 217);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.numPagesTall);
            this.groupBox8.Controls.Add(this.numPagesWide);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.numZoomFactor);
            this.groupBox8.Controls.Add(this.rbZoom2);
            this.groupBox8.Controls.Add(this.rbZoom1);
            this.groupBox8.Location = new System.Drawing.Point(8, 11);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(324, 77);
            this.groupBox8.TabIndex = 32;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "缩放";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(148, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "页宽";
            // 
            // numPagesTall
            // 
            this.numPagesTall.Location = new System.Drawing.Point(219, 51);
            this.numPagesTall.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPagesTall.Name = "numPagesTall";
            this.numPagesTall.Size = new System.Drawing.Size(55, 21);
            this.numPagesTall.TabIndex = 6;
            this.numPagesTall.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numPagesWide
            // 
            this.numPagesWide.Location = new System.Drawing.Point(87, 51);
            this.numPagesWide.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPagesWide.Name = "numPagesWide";
            this.numPagesWide.Size = new System.Drawing.Size(55, 21);
            this.numPagesWide.TabIndex = 5;
            this.numPagesWide.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(279, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "页高";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(145, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "% 正常大小";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numZoomFactor
            // 
            this.numZoomFactor.Location = new System.Drawing.Point(84, 21);
            this.numZoomFactor.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numZoomFactor.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numZoomFactor.Name = "numZoomFactor";
            this.numZoomFactor.Size = new System.Drawing.Size(58, 21);
            this.numZoomFactor.TabIndex = 2;
            this.numZoomFactor.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // rbZoom2
            // 
            this.rbZoom2.AutoSize = true;
            this.rbZoom2.Location = new System.Drawing.Point(33, 53);
            this.rbZoom2.Name = "rbZoom2";
            this.rbZoom2.Size = new System.Drawing.Size(47, 16);
            this.rbZoom2.TabIndex = 1;
            this.rbZoom2.Text = "适合";
            this.rbZoom2.UseVisualStyleBackColor = true;
            // 
            // rbZoom1
            // 
            this.rbZoom1.AutoSize = true;
            this.rbZoom1.Checked = true;
            this.rbZoom1.Location = new System.Drawing.Point(33, 23);
            this.rbZoom1.Name = "rbZoom1";
            this.rbZoom1.Size = new System.Drawing.Size(47, 16);
            this.rbZoom1.TabIndex = 0;
            this.rbZoom1.TabStop = true;
            this.rbZoom1.Text = "适应";
            this.rbZoom1.UseVisualStyleBackColor = true;
            // 
            // timerPrint
            // 
            this.timerPrint.Tick += new System.EventHandler(this.timerPrint_Tick);
            // 
            // PrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 315);
            this.FormText = "打印";
            this.Name = "PrintForm";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "PrintForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintForm_FormClosing);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPageTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPageFrom)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPagesTall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPagesWide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZoomFactor)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbBestFitCols;
        private System.Windows.Forms.CheckBox cbUseMax;
        private System.Windows.Forms.CheckBox cbShowColor;
        private System.Windows.Forms.CheckBox cbShowShadows;
        private System.Windows.Forms.CheckBox cbShowBorder;
        private System.Windows.Forms.CheckBox cbShowGrid;
        private System.Windows.Forms.CheckBox cbShowRowHeaders;
        private System.Windows.Forms.CheckBox cbShowColumnHeaders;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbRangeFromTo;
        private System.Windows.Forms.RadioButton rbRangeCurrentPage;
        private System.Windows.Forms.RadioButton rbRangeSelectCell;
        private System.Windows.Forms.RadioButton rbRangeAll;
        private System.Windows.Forms.CheckBox cbVerticalCenter;
        private System.Windows.Forms.CheckBox cbHorizontalCenter;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbbPaperSize;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtFoot;
        private System.Windows.Forms.TextBox txtHead;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBottom;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRight;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbLandscape;
        private System.Windows.Forms.RadioButton rbPortrait;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox cbbNotes;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numPagesTall;
        private System.Windows.Forms.NumericUpDown numPagesWide;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numZoomFactor;
        private System.Windows.Forms.RadioButton rbZoom2;
        private System.Windows.Forms.RadioButton rbZoom1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton rbOverThenDown;
        private System.Windows.Forms.RadioButton rbDownThenOver;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbbPrinter;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.NumericUpDown numPageTo;
        private System.Windows.Forms.NumericUpDown numPageFrom;
        private System.Windows.Forms.Timer timerPrint;
    }
}
