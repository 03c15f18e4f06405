namespace ZenviLio.Pritatra.Business
{
    partial class frmOtherManagePart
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvFloor = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDownFloor = new System.Windows.Forms.Button();
            this.btnUpFloor = new System.Windows.Forms.Button();
            this.btnAddFloor = new System.Windows.Forms.Button();
            this.btnDeleteFloor = new System.Windows.Forms.Button();
            this.btnClearFloor = new System.Windows.Forms.Button();
            this.btnBeFloor = new System.Windows.Forms.Button();
            this.cbbFloorInfoSoft = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbbFloorNumberFormat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbbFloorDownStyle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbbFloorUpStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numFloorDownCount = new CountUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numFloorUpCount = new CountUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvBuilding = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.cbLineSp = new System.Windows.Forms.CheckBox();
            this.btnDownBuilding = new System.Windows.Forms.Button();
            this.btnUpBuilding = new System.Windows.Forms.Button();
            this.btnAddBuilding = new System.Windows.Forms.Button();
            this.btnDeleteBuilding = new System.Windows.Forms.Button();
            this.btnClearBuilding = new System.Windows.Forms.Button();
            this.btnBeBuilding = new System.Windows.Forms.Button();
            this.cbbPartSort = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbbPartNumber = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbbPartStyle = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numBuildingCount = new CountUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvConstruction = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDownConstruction = new System.Windows.Forms.Button();
            this.btnUpConstruction = new System.Windows.Forms.Button();
            this.btnAddConstruction = new System.Windows.Forms.Button();
            this.btnDeleteConstruction = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloorDownCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloorUpCount)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBuildingCount)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConstruction)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.tabControl1);
            this.panelCenter.Size = new System.Drawing.Size(563, 384);
            this.panelCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCenter_Paint);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.tabControl1, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(463, 356);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(377, 356);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(3, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(551, 344);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvFloor);
            this.tabPage1.Controls.Add(this.btnDownFloor);
            this.tabPage1.Controls.Add(this.btnUpFloor);
            this.tabPage1.Controls.Add(this.btnAddFloor);
            this.tabPage1.Controls.Add(this.btnDeleteFloor);
            this.tabPage1.Controls.Add(this.btnClearFloor);
            this.tabPage1.Controls.Add(this.btnBeFloor);
            this.tabPage1.Controls.Add(this.cbbFloorInfoSoft);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cbbFloorNumberFormat);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cbbFloorDownStyle);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cbbFloorUpStyle);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.numFloorDownCount);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.numFloorUpCount);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(543, 318);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "楼层";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // dgvFloor
            // 
            this.dgvFloor.AllowUserToAddRows = false;
            this.dgvFloor.AllowUserToDeleteRows = false;
            this.dgvFloor.AllowUserToOrderColumns = true;
            this.dgvFloor.AllowUserToResizeColumns = false;
            this.dgvFloor.AllowUserToResizeRows = false;
            this.dgvFloor.BackgroundColor = System.Drawing.Color.White;
            this.dgvFloor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvFloor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloor.ColumnHeadersVisible = false;
            this.dgvFloor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.dgvFloor.Location = new System.Drawing.Point(222, 11);
            this.dgvFloor.MultiSelect = false;
            this.dgvFloor.Name = "dgvFloor";
            this.dgvFloor.RowHeadersWidth = 60;
            this.dgvFloor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFloor.Size = new System.Drawing.Size(314, 262);
            this.dgvFloor.TabIndex = 43;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 250;
            // 
            // btnDownFloor
            // 
            this.btnDownFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownFloor.FlatAppearance.BorderSize = 0;
            this.btnDownFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownFloor.ForeColor = System.Drawing.Color.Black;
            this.btnDownFloor.Location = new System.Drawing.Point(369, 284);
            this.btnDownFloor.Name = "btnDownFloor";
            this.btnDownFloor.Size = new System.Drawing.Size(39, 23);
            this.btnDownFloor.TabIndex = 22;
            this.btnDownFloor.Text = "下移";
            this.btnDownFloor.UseVisualStyleBackColor = false;
            this.btnDownFloor.Click += new System.EventHandler(this.btnDownFloor_Click);
            // 
            // btnUpFloor
            // 
            this.btnUpFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpFloor.FlatAppearance.BorderSize = 0;
            this.btnUpFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpFloor.ForeColor = System.Drawing.Color.Black;
            this.btnUpFloor.Location = new System.Drawing.Point(320, 284);
            this.btnUpFloor.Name = "btnUpFloor";
            this.btnUpFloor.Size = new System.Drawing.Size(39, 23);
            this.btnUpFloor.TabIndex = 21;
            this.btnUpFloor.Text = "上移";
            this.btnUpFloor.UseVisualStyleBackColor = false;
            this.btnUpFloor.Click += new System.EventHandler(this.btnUpFloor_Click);
            // 
            // btnAddFloor
            // 
            this.btnAddFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddFloor.FlatAppearance.BorderSize = 0;
            this.btnAddFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFloor.ForeColor = System.Drawing.Color.Black;
            this.btnAddFloor.Location = new System.Drawing.Point(222, 284);
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Size = new System.Drawing.Size(39, 23);
            this.btnAddFloor.TabIndex = 20;
            this.btnAddFloor.Text = "增加";
            this.btnAddFloor.UseVisualStyleBackColor = false;
            this.btnAddFloor.Click += new System.EventHandler(this.btnAddFloor_Click);
            // 
            // btnDeleteFloor
            // 
            this.btnDeleteFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteFloor.FlatAppearance.BorderSize = 0;
            this.btnDeleteFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteFloor.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteFloor.Location = new System.Drawing.Point(271, 284);
            this.btnDeleteFloor.Name = "btnDeleteFloor";
            this.btnDeleteFloor.Size = new System.Drawing.Size(39, 23);
            this.btnDeleteFloor.TabIndex = 19;
            this.btnDeleteFloor.Text = "删除";
            this.btnDeleteFloor.UseVisualStyleBackColor = false;
            this.btnDeleteFloor.Click += new System.EventHandler(this.btnDeleteFloor_Click);
            // 
            // btnClearFloor
            // 
            this.btnClearFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearFloor.FlatAppearance.BorderSize = 0;
            this.btnClearFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFloor.ForeColor = System.Drawing.Color.Black;
            this.btnClearFloor.Location = new System.Drawing.Point(53, 284);
            this.btnClearFloor.Name = "btnClearFloor";
            this.btnClearFloor.Size = new System.Drawing.Size(39, 23);
            this.btnClearFloor.TabIndex = 17;
            this.btnClearFloor.Text = "清空";
            this.btnClearFloor.UseVisualStyleBackColor = false;
            this.btnClearFloor.Click += new System.EventHandler(this.btnClearFloor_Click);
            // 
            // btnBeFloor
            // 
            this.btnBeFloor.BackColor = System.Drawing.SystemColors.Control;
            this.btnBeFloor.FlatAppearance.BorderSize = 0;
            this.btnBeFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeFloor.ForeColor = System.Drawing.Color.Black;
            this.btnBeFloor.Location = new System.Drawing.Point(8, 284);
            this.btnBeFloor.Name = "btnBeFloor";
            this.btnBeFloor.Size = new System.Drawing.Size(39, 23);
            this.btnBeFloor.TabIndex = 16;
            this.btnBeFloor.Text = "生成";
            this.btnBeFloor.UseVisualStyleBackColor = false;
            this.btnBeFloor.Click += new System.EventHandler(this.btnBeFloor_Click);
            // 
            // cbbFloorInfoSoft
            // 
            this.cbbFloorInfoSoft.FormattingEnabled = true;
            this.cbbFloorInfoSoft.Items.AddRange(new object[] {
            "从低到高",
            "从高到低"});
            this.cbbFloorInfoSoft.Location = new System.Drawing.Point(89, 253);
            this.cbbFloorInfoSoft.Name = "cbbFloorInfoSoft";
            this.cbbFloorInfoSoft.Size = new System.Drawing.Size(125, 20);
            this.cbbFloorInfoSoft.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 258);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "楼层信息排序";
            // 
            // cbbFloorNumberFormat
            // 
            this.cbbFloorNumberFormat.FormattingEnabled = true;
            this.cbbFloorNumberFormat.Items.AddRange(new object[] {
            "大写",
            "小写"});
            this.cbbFloorNumberFormat.Location = new System.Drawing.Point(89, 205);
            this.cbbFloorNumberFormat.Name = "cbbFloorNumberFormat";
            this.cbbFloorNumberFormat.Size = new System.Drawing.Size(125, 20);
            this.cbbFloorNumberFormat.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "楼层数字格式";
            // 
            // cbbFloorDownStyle
            // 
            this.cbbFloorDownStyle.FormattingEnabled = true;
            this.cbbFloorDownStyle.Items.AddRange(new object[] {
            "地下？层",
            "负？层"});
            this.cbbFloorDownStyle.Location = new System.Drawing.Point(89, 157);
            this.cbbFloorDownStyle.Name = "cbbFloorDownStyle";
            this.cbbFloorDownStyle.Size = new System.Drawing.Size(125, 20);
            this.cbbFloorDownStyle.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "地下层数样式";
            // 
            // cbbFloorUpStyle
            // 
            this.cbbFloorUpStyle.FormattingEnabled = true;
            this.cbbFloorUpStyle.Items.AddRange(new object[] {
            "第？层",
            "？层"});
            this.cbbFloorUpStyle.Location = new System.Drawing.Point(89, 109);
            this.cbbFloorUpStyle.Name = "cbbFloorUpStyle";
            this.cbbFloorUpStyle.Size = new System.Drawing.Size(125, 20);
            this.cbbFloorUpStyle.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "地上层数样式";
            // 
            // numFloorDownCount
            // 
            this.numFloorDownCount.Location = new System.Drawing.Point(90, 60);
            this.numFloorDownCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numFloorDownCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFloorDownCount.Name = "numFloorDownCount";
            this.numFloorDownCount.Size = new System.Drawing.Size(125, 21);
            this.numFloorDownCount.TabIndex = 3;
            this.numFloorDownCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "地下层数";
            // 
            // numFloorUpCount
            // 
            this.numFloorUpCount.Location = new System.Drawing.Point(91, 11);
            this.numFloorUpCount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numFloorUpCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFloorUpCount.Name = "numFloorUpCount";
            this.numFloorUpCount.Size = new System.Drawing.Size(125, 21);
            this.numFloorUpCount.TabIndex = 1;
            this.numFloorUpCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numFloorUpCount.ValueChanged += new System.EventHandler(this.numFloorUpCount_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "地上层数";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvBuilding);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cbLineSp);
            this.tabPage2.Controls.Add(this.btnDownBuilding);
            this.tabPage2.Controls.Add(this.btnUpBuilding);
            this.tabPage2.Controls.Add(this.btnAddBuilding);
            this.tabPage2.Controls.Add(this.btnDeleteBuilding);
            this.tabPage2.Controls.Add(this.btnClearBuilding);
            this.tabPage2.Controls.Add(this.btnBeBuilding);
            this.tabPage2.Controls.Add(this.cbbPartSort);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.cbbPartNumber);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.cbbPartStyle);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.numBuildingCount);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(543, 318);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "施工段";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvBuilding
            // 
            this.dgvBuilding.AllowUserToAddRows = false;
            this.dgvBuilding.AllowUserToDeleteRows = false;
            this.dgvBuilding.AllowUserToOrderColumns = true;
            this.dgvBuilding.AllowUserToResizeColumns = false;
            this.dgvBuilding.AllowUserToResizeRows = false;
            this.dgvBuilding.BackgroundColor = System.Drawing.Color.White;
            this.dgvBuilding.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBuilding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuilding.ColumnHeadersVisible = false;
            this.dgvBuilding.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvBuilding.Location = new System.Drawing.Point(222, 11);
            this.dgvBuilding.MultiSelect = false;
            this.dgvBuilding.Name = "dgvBuilding";
            this.dgvBuilding.RowHeadersWidth = 60;
            this.dgvBuilding.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBuilding.Size = new System.Drawing.Size(314, 262);
            this.dgvBuilding.TabIndex = 44;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(155, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 43;
            this.label7.Text = "个施工段";
            // 
            // cbLineSp
            // 
            this.cbLineSp.AutoSize = true;
            this.cbLineSp.Location = new System.Drawing.Point(65, 242);
            this.cbLineSp.Name = "cbLineSp";
            this.cbLineSp.Size = new System.Drawing.Size(132, 16);
            this.cbLineSp.TabIndex = 42;
            this.cbLineSp.Text = "轴线间隔符：-转为~";
            this.cbLineSp.UseVisualStyleBackColor = true;
            this.cbLineSp.Visible = false;
            // 
            // btnDownBuilding
            // 
            this.btnDownBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownBuilding.FlatAppearance.BorderSize = 0;
            this.btnDownBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnDownBuilding.Location = new System.Drawing.Point(369, 284);
            this.btnDownBuilding.Name = "btnDownBuilding";
            this.btnDownBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnDownBuilding.TabIndex = 41;
            this.btnDownBuilding.Text = "下移";
            this.btnDownBuilding.UseVisualStyleBackColor = false;
            this.btnDownBuilding.Click += new System.EventHandler(this.btnDownBuilding_Click);
            // 
            // btnUpBuilding
            // 
            this.btnUpBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpBuilding.FlatAppearance.BorderSize = 0;
            this.btnUpBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnUpBuilding.Location = new System.Drawing.Point(320, 284);
            this.btnUpBuilding.Name = "btnUpBuilding";
            this.btnUpBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnUpBuilding.TabIndex = 40;
            this.btnUpBuilding.Text = "上移";
            this.btnUpBuilding.UseVisualStyleBackColor = false;
            this.btnUpBuilding.Click += new System.EventHandler(this.btnUpBuilding_Click);
            // 
            // btnAddBuilding
            // 
            this.btnAddBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddBuilding.FlatAppearance.BorderSize = 0;
            this.btnAddBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnAddBuilding.Location = new System.Drawing.Point(222, 284);
            this.btnAddBuilding.Name = "btnAddBuilding";
            this.btnAddBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnAddBuilding.TabIndex = 39;
            this.btnAddBuilding.Text = "增加";
            this.btnAddBuilding.UseVisualStyleBackColor = false;
            this.btnAddBuilding.Click += new System.EventHandler(this.btnAddBuilding_Click);
            // 
            // btnDeleteBuilding
            // 
            this.btnDeleteBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteBuilding.FlatAppearance.BorderSize = 0;
            this.btnDeleteBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteBuilding.Location = new System.Drawing.Point(271, 284);
            this.btnDeleteBuilding.Name = "btnDeleteBuilding";
            this.btnDeleteBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnDeleteBuilding.TabIndex = 38;
            this.btnDeleteBuilding.Text = "删除";
            this.btnDeleteBuilding.UseVisualStyleBackColor = false;
            this.btnDeleteBuilding.Click += new System.EventHandler(this.btnDeleteBuilding_Click);
            // 
            // btnClearBuilding
            // 
            this.btnClearBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearBuilding.FlatAppearance.BorderSize = 0;
            this.btnClearBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnClearBuilding.Location = new System.Drawing.Point(53, 284);
            this.btnClearBuilding.Name = "btnClearBuilding";
            this.btnClearBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnClearBuilding.TabIndex = 36;
            this.btnClearBuilding.Text = "清空";
            this.btnClearBuilding.UseVisualStyleBackColor = false;
            this.btnClearBuilding.Click += new System.EventHandler(this.btnClearBuilding_Click);
            // 
            // btnBeBuilding
            // 
            this.btnBeBuilding.BackColor = System.Drawing.SystemColors.Control;
            this.btnBeBuilding.FlatAppearance.BorderSize = 0;
            this.btnBeBuilding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeBuilding.ForeColor = System.Drawing.Color.Black;
            this.btnBeBuilding.Location = new System.Drawing.Point(8, 284);
            this.btnBeBuilding.Name = "btnBeBuilding";
            this.btnBeBuilding.Size = new System.Drawing.Size(39, 23);
            this.btnBeBuilding.TabIndex = 35;
            this.btnBeBuilding.Text = "生成";
            this.btnBeBuilding.UseVisualStyleBackColor = false;
            this.btnBeBuilding.Click += new System.EventHandler(this.btnBeBuilding_Click);
            // 
            // cbbPartSort
            // 
            this.cbbPartSort.FormattingEnabled = true;
            this.cbbPartSort.Items.AddRange(new object[] {
            "从低到高",
            "从高到低"});
            this.cbbPartSort.Location = new System.Drawing.Point(65, 205);
            this.cbbPartSort.Name = "cbbPartSort";
            this.cbbPartSort.Size = new System.Drawing.Size(149, 20);
            this.cbbPartSort.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 31;
            this.label8.Text = "分段排序";
            // 
            // cbbPartNumber
            // 
            this.cbbPartNumber.FormattingEnabled = true;
            this.cbbPartNumber.Items.AddRange(new object[] {
            "大写",
            "小写"});
            this.cbbPartNumber.Location = new System.Drawing.Point(65, 157);
            this.cbbPartNumber.Name = "cbbPartNumber";
            this.cbbPartNumber.Size = new System.Drawing.Size(149, 20);
            this.cbbPartNumber.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "分段数字";
            // 
            // cbbPartStyle
            // 
            this.cbbPartStyle.FormattingEnabled = true;
            this.cbbPartStyle.Items.AddRange(new object[] {
            "第？段",
            "？段"});
            this.cbbPartStyle.Location = new System.Drawing.Point(65, 109);
            this.cbbPartStyle.Name = "cbbPartStyle";
            this.cbbPartStyle.Size = new System.Drawing.Size(149, 20);
            this.cbbPartStyle.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "分段样式";
            // 
            // numBuildingCount
            // 
            this.numBuildingCount.Location = new System.Drawing.Point(90, 60);
            this.numBuildingCount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numBuildingCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBuildingCount.Name = "numBuildingCount";
            this.numBuildingCount.Size = new System.Drawing.Size(58, 21);
            this.numBuildingCount.TabIndex = 26;
            this.numBuildingCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBuildingCount.ValueChanged += new System.EventHandler(this.numBuildingCount_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "在平面上划分";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvConstruction);
            this.tabPage3.Controls.Add(this.btnDownConstruction);
            this.tabPage3.Controls.Add(this.btnUpConstruction);
            this.tabPage3.Controls.Add(this.btnAddConstruction);
            this.tabPage3.Controls.Add(this.btnDeleteConstruction);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(543, 318);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "构件";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // dgvConstruction
            // 
            this.dgvConstruction.AllowUserToAddRows = false;
            this.dgvConstruction.AllowUserToDeleteRows = false;
            this.dgvConstruction.AllowUserToOrderColumns = true;
            this.dgvConstruction.AllowUserToResizeColumns = false;
            this.dgvConstruction.AllowUserToResizeRows = false;
            this.dgvConstruction.BackgroundColor = System.Drawing.Color.White;
            this.dgvConstruction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvConstruction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConstruction.ColumnHeadersVisible = false;
            this.dgvConstruction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvConstruction.Location = new System.Drawing.Point(222, 11);
            this.dgvConstruction.MultiSelect = false;
            this.dgvConstruction.Name = "dgvConstruction";
            this.dgvConstruction.RowHeadersWidth = 60;
            this.dgvConstruction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConstruction.Size = new System.Drawing.Size(314, 262);
            this.dgvConstruction.TabIndex = 42;
            this.dgvConstruction.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConstruction_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 250;
            // 
            // btnDownConstruction
            // 
            this.btnDownConstruction.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownConstruction.FlatAppearance.BorderSize = 0;
            this.btnDownConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownConstruction.ForeColor = System.Drawing.Color.Black;
            this.btnDownConstruction.Location = new System.Drawing.Point(369, 284);
            this.btnDownConstruction.Name = "btnDownConstruction";
            this.btnDownConstruction.Size = new System.Drawing.Size(39, 23);
            this.btnDownConstruction.TabIndex = 41;
            this.btnDownConstruction.Text = "下移";
            this.btnDownConstruction.UseVisualStyleBackColor = false;
            this.btnDownConstruction.Click += new System.EventHandler(this.btnDownConstruction_Click);
            // 
            // btnUpConstruction
            // 
            this.btnUpConstruction.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpConstruction.FlatAppearance.BorderSize = 0;
            this.btnUpConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpConstruction.ForeColor = System.Drawing.Color.Black;
            this.btnUpConstruction.Location = new System.Drawing.Point(320, 284);
            this.btnUpConstruction.Name = "btnUpConstruction";
            this.btnUpConstruction.Size = new System.Drawing.Size(39, 23);
            this.btnUpConstruction.TabIndex = 40;
            this.btnUpConstruction.Text = "上移";
            this.btnUpConstruction.UseVisualStyleBackColor = false;
            this.btnUpConstruction.Click += new System.EventHandler(this.btnUpConstruction_Click);
            // 
            // btnAddConstruction
            // 
            this.btnAddConstruction.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddConstruction.FlatAppearance.BorderSize = 0;
            this.btnAddConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddConstruction.ForeColor = System.Drawing.Color.Black;
            this.btnAddConstruction.Location = new System.Drawing.Point(222, 284);
            this.btnAddConstruction.Name = "btnAddConstruction";
            this.btnAddConstruction.Size = new System.Drawing.Size(39, 23);
            this.btnAddConstruction.TabIndex = 39;
            this.btnAddConstruction.Text = "增加";
            this.btnAddConstruction.UseVisualStyleBackColor = false;
            this.btnAddConstruction.Click += new System.EventHandler(this.btnAddConstruction_Click);
            // 
            // btnDeleteConstruction
            // 
            this.btnDeleteConstruction.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteConstruction.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeleteConstruction.FlatAppearance.BorderSize = 0;
            this.btnDeleteConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteConstruction.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteConstruction.Location = new System.Drawing.Point(271, 284);
            this.btnDeleteConstruction.Name = "btnDeleteConstruction";
            this.btnDeleteConstruction.Size = new System.Drawing.Size(39, 23);
            this.btnDeleteConstruction.TabIndex = 38;
            this.btnDeleteConstruction.Text = "删除";
            this.btnDeleteConstruction.UseVisualStyleBackColor = false;
            this.btnDeleteConstruction.Click += new System.EventHandler(this.btnDeleteConstruction_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(3, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(210, 179);
            this.label18.TabIndex = 23;
            this.label18.Text = "提示：\r\n\r\n         对不同施工阶段常用构件建\r\n\r\n立系统的方案，填写资料的时候可以直\r\n\r\n接取用。";
            // 
            // frmOtherManagePart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 412);
            this.Name = "frmOtherManagePart";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmOtherManagePart";
            this.Load += new System.EventHandler(this.frmOtherManagePart_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloorDownCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFloorUpCount)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBuildingCount)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConstruction)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.NumericUpDown numFloorUpCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbbFloorInfoSoft;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbbFloorNumberFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbbFloorDownStyle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbbFloorUpStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numFloorDownCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClearFloor;
        private System.Windows.Forms.Button btnBeFloor;
        private System.Windows.Forms.Button btnDownFloor;
        private System.Windows.Forms.Button btnUpFloor;
        private System.Windows.Forms.Button btnAddFloor;
        private System.Windows.Forms.Button btnDeleteFloor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbLineSp;
        private System.Windows.Forms.Button btnDownBuilding;
        private System.Windows.Forms.Button btnUpBuilding;
        private System.Windows.Forms.Button btnAddBuilding;
        private System.Windows.Forms.Button btnDeleteBuilding;
        private System.Windows.Forms.Button btnClearBuilding;
        private System.Windows.Forms.Button btnBeBuilding;
        private System.Windows.Forms.ComboBox cbbPartSort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbbPartNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbbPartStyle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numBuildingCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnDownConstruction;
        private System.Windows.Forms.Button btnUpConstruction;
        private System.Windows.Forms.Button btnAddConstruction;
        private System.Windows.Forms.Button btnDeleteConstruction;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView dgvConstruction;
        private System.Windows.Forms.DataGridView dgvBuilding;
        private System.Windows.Forms.DataGridView dgvFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
