using System.Windows.Forms;


namespace ZenviLio.Pritatra.Business
{
    partial class frmBatchPrint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchPrint));
            this.panelFill = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.treeSpread = new ZenviLio.Pritatra.Business.CFpSpread(this.components);
            this.treeSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelTools = new System.Windows.Forms.Panel();
            this.cbUseMax = new System.Windows.Forms.CheckBox();
            this.rbQuery = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.groupBoxDate = new System.Windows.Forms.GroupBox();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.timerPrint = new System.Windows.Forms.Timer(this.components);
            this.panelCenter.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSpread_Sheet1)).BeginInit();
            this.panelTools.SuspendLayout();
            this.groupBoxDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.panelFill);
            this.panelCenter.Size = new System.Drawing.Size(1065, 546);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelFill, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(23072, 13860);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(22955, 13760);
            // 
            // enhancedColumnHeaderRenderer1
            // 
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            enhancedColumnHeaderRenderer1.Name = "enhancedColumnHeaderRenderer1";
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            enhancedColumnHeaderRenderer1.PictureZoomEffect = false;
            enhancedColumnHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            enhancedColumnHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            enhancedColumnHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.ZoomFactor = 1F;
            // 
            // enhancedRowHeaderRenderer1
            // 
            enhancedRowHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            enhancedRowHeaderRenderer1.Name = "enhancedRowHeaderRenderer1";
            enhancedRowHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            enhancedRowHeaderRenderer1.PictureZoomEffect = false;
            enhancedRowHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(234)))), ((int)(((byte)(253)))));
            enhancedRowHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            enhancedRowHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.ZoomFactor = 1F;
            // 
            // panelFill
            // 
            this.panelFill.BackColor = System.Drawing.SystemColors.Control;
            this.panelFill.Controls.Add(this.panelGrid);
            this.panelFill.Controls.Add(this.panelTools);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(1065, 546);
            this.panelFill.TabIndex = 19;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.treeSpread);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 67);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(1065, 479);
            this.panelGrid.TabIndex = 1;
            // 
            // treeSpread
            // 
            this.treeSpread.AccessibleDescription = "";
            this.treeSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.treeSpread.Location = new System.Drawing.Point(0, 0);
            this.treeSpread.Name = "treeSpread";
            this.treeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.treeSpread_Sheet1});
            this.treeSpread.Size = new System.Drawing.Size(1065, 479);
            this.treeSpread.TabIndex = 1;
            this.treeSpread.Tree = null;
            this.treeSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.treeSpread.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.treeSpread_ButtonClicked);
            // 
            // treeSpread_Sheet1
            // 
            this.treeSpread_Sheet1.Reset();
            this.treeSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.treeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.treeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.treeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelTools
            // 
            this.panelTools.BackColor = System.Drawing.Color.White;
            this.panelTools.Controls.Add(this.cbUseMax);
            this.panelTools.Controls.Add(this.rbQuery);
            this.panelTools.Controls.Add(this.rbAll);
            this.panelTools.Controls.Add(this.btnPrint);
            this.panelTools.Controls.Add(this.btnQuery);
            this.panelTools.Controls.Add(this.groupBoxDate);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Location = new System.Drawing.Point(0, 0);
            this.panelTools.Name = "panelTools";
            this.panelTools.Size = new System.Drawing.Size(1065, 67);
            this.panelTools.TabIndex = 0;
            // 
            // cbUseMax
            // 
            this.cbUseMax.AutoSize = true;
            this.cbUseMax.Location = new System.Drawing.Point(67, 27);
            this.cbUseMax.Name = "cbUseMax";
            this.cbUseMax.Size = new System.Drawing.Size(48, 16);
            this.cbUseMax.TabIndex = 26;
            this.cbUseMax.Text = "套打";
            this.cbUseMax.UseVisualStyleBackColor = true;
            // 
            // rbQuery
            // 
            this.rbQuery.AutoSize = true;
            this.rbQuery.Checked = true;
            this.rbQuery.Location = new System.Drawing.Point(251, 27);
            this.rbQuery.Name = "rbQuery";
            this.rbQuery.Size = new System.Drawing.Size(47, 16);
            this.rbQuery.TabIndex = 25;
            this.rbQuery.TabStop = true;
            this.rbQuery.Text = "日期";
            this.rbQuery.UseVisualStyleBackColor = true;
            this.rbQuery.CheckedChanged += new System.EventHandler(this.rbQuery_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(137, 27);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(47, 16);
            this.rbAll.TabIndex = 24;
            this.rbAll.Text = "所有";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(748, 23);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 23);
            this.btnPrint.TabIndex = 19;
            this.btnPrint.Tag = "";
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.SteelBlue;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Location = new System.Drawing.Point(615, 23);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(120, 23);
            this.btnQuery.TabIndex = 18;
            this.btnQuery.Tag = "";
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // groupBoxDate
            // 
            this.groupBoxDate.Controls.Add(this.dtpEndTime);
            this.groupBoxDate.Controls.Add(this.label1);
            this.groupBoxDate.Controls.Add(this.label2);
            this.groupBoxDate.Controls.Add(this.dtpStartTime);
            this.groupBoxDate.Location = new System.Drawing.Point(256, 3);
            this.groupBoxDate.Name = "groupBoxDate";
            this.groupBoxDate.Size = new System.Drawing.Size(353, 55);
            this.groupBoxDate.TabIndex = 22;
            this.groupBoxDate.TabStop = false;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEndTime.Location = new System.Drawing.Point(241, 22);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(106, 21);
            this.dtpEndTime.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "制表日期";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "至";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStartTime.Location = new System.Drawing.Point(110, 22);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(105, 21);
            this.dtpStartTime.TabIndex = 21;
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "FolderList32.png");
            this.imageListTreeView.Images.SetKeyName(1, "FileOpen.png");
            this.imageListTreeView.Images.SetKeyName(2, "close.jpg");
            this.imageListTreeView.Images.SetKeyName(3, "open.jpg");
            this.imageListTreeView.Images.SetKeyName(4, "MicrosoftExcel.png");
            this.imageListTreeView.Images.SetKeyName(5, "FileCompatibilityChecker.png");
            this.imageListTreeView.Images.SetKeyName(6, "汇3232.png");
            this.imageListTreeView.Images.SetKeyName(7, "汇3232.png");
            this.imageListTreeView.Images.SetKeyName(8, "部3232.png");
            this.imageListTreeView.Images.SetKeyName(9, "部3232.png");
            this.imageListTreeView.Images.SetKeyName(10, "子3232.png");
            this.imageListTreeView.Images.SetKeyName(11, "子3232.png");
            this.imageListTreeView.Images.SetKeyName(12, "项3232.png");
            this.imageListTreeView.Images.SetKeyName(13, "项3232.png");
            this.imageListTreeView.Images.SetKeyName(14, "检3232.png");
            this.imageListTreeView.Images.SetKeyName(15, "检3232.png");
            this.imageListTreeView.Images.SetKeyName(16, "检23232.png");
            this.imageListTreeView.Images.SetKeyName(17, "检23232.png");
            // 
            // timerPrint
            // 
            this.timerPrint.Tick += new System.EventHandler(this.timerPrint_Tick);
            // 
            // frmBatchPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 574);
            this.FormText = "批量打印";
            this.Name = "frmBatchPrint";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBatchPrint";
            this.Load += new System.EventHandler(this.frmBatchPrint_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSpread_Sheet1)).EndInit();
            this.panelTools.ResumeLayout(false);
            this.panelTools.PerformLayout();
            this.groupBoxDate.ResumeLayout(false);
            this.groupBoxDate.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Panel panelFill;
        private Panel panelGrid;
        private Panel panelTools;
        public Button btnQuery;
        public Button btnPrint;
        private CFpSpread treeSpread;
        private FarPoint.Win.Spread.SheetView treeSpread_Sheet1;
        private Label label1;
        private DateTimePicker dtpStartTime;
        private DateTimePicker dtpEndTime;
        private Label label2;
        private ImageList imageListTreeView;
        private RadioButton rbQuery;
        private RadioButton rbAll;
        private GroupBox groupBoxDate;
        private CheckBox cbUseMax;
        private Timer timerPrint;
    }
}
