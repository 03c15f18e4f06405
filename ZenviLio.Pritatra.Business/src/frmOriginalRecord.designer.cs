namespace ZenviLio.Pritatra.Business
{
    partial class frmOriginalRecord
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOriginalRecord));
            this.lvOriginalRecord = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitOriginalRecode = new System.Windows.Forms.SplitContainer();
            this.fpSpreadOR = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadOR_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelectAll = new System.Windows.Forms.ToolStripButton();
            this.tsbSelectOther = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOriginalRecord = new System.Windows.Forms.ToolStripButton();
            this.tsbClearRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tspPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbOutput = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitOriginalRecode)).BeginInit();
            this.splitOriginalRecode.Panel1.SuspendLayout();
            this.splitOriginalRecode.Panel2.SuspendLayout();
            this.splitOriginalRecode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOR_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvOriginalRecord
            // 
            this.lvOriginalRecord.CheckBoxes = true;
            this.lvOriginalRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvOriginalRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOriginalRecord.FullRowSelect = true;
            this.lvOriginalRecord.GridLines = true;
            this.lvOriginalRecord.HideSelection = false;
            this.lvOriginalRecord.Location = new System.Drawing.Point(0, 0);
            this.lvOriginalRecord.MultiSelect = false;
            this.lvOriginalRecord.Name = "lvOriginalRecord";
            this.lvOriginalRecord.Size = new System.Drawing.Size(350, 385);
            this.lvOriginalRecord.SmallImageList = this.imageList1;
            this.lvOriginalRecord.TabIndex = 0;
            this.lvOriginalRecord.UseCompatibleStateImageBehavior = false;
            this.lvOriginalRecord.View = System.Windows.Forms.View.Details;
            this.lvOriginalRecord.SelectedIndexChanged += new System.EventHandler(this.lvOriginalRecord_SelectedIndexChanged);
            this.lvOriginalRecord.Resize += new System.EventHandler(this.lvOriginalRecord_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "类型";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "项目";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "最小数量";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "实际数量";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitOriginalRecode
            // 
            this.splitOriginalRecode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOriginalRecode.Location = new System.Drawing.Point(0, 25);
            this.splitOriginalRecode.Name = "splitOriginalRecode";
            // 
            // splitOriginalRecode.Panel1
            // 
            this.splitOriginalRecode.Panel1.Controls.Add(this.lvOriginalRecord);
            // 
            // splitOriginalRecode.Panel2
            // 
            this.splitOriginalRecode.Panel2.Controls.Add(this.fpSpreadOR);
            this.splitOriginalRecode.Size = new System.Drawing.Size(678, 385);
            this.splitOriginalRecode.SplitterDistance = 350;
            this.splitOriginalRecode.TabIndex = 1;
            // 
            // fpSpreadOR
            // 
            this.fpSpreadOR.AccessibleDescription = "";
            this.fpSpreadOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadOR.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadOR.Name = "fpSpreadOR";
            this.fpSpreadOR.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadOR_Sheet1});
            this.fpSpreadOR.Size = new System.Drawing.Size(324, 385);
            this.fpSpreadOR.TabIndex = 0;
            this.fpSpreadOR.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadOR_CellDoubleClick);
            this.fpSpreadOR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpreadOR_MouseMove);
            // 
            // fpSpreadOR_Sheet1
            // 
            this.fpSpreadOR_Sheet1.Reset();
            this.fpSpreadOR_Sheet1.SheetName = "Sheet1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelectAll,
            this.tsbSelectOther,
            this.toolStripSeparator1,
            this.tsbOriginalRecord,
            this.tsbClearRecord,
            this.toolStripSeparator2,
            this.tsbPrint,
            this.tspPreview,
            this.tsbOutput,
            this.toolStripSeparator3,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(678, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelectAll
            // 
            this.tsbSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectAll.Image")));
            this.tsbSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectAll.Name = "tsbSelectAll";
            this.tsbSelectAll.Size = new System.Drawing.Size(60, 22);
            this.tsbSelectAll.Text = "选择所有";
            this.tsbSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
            // 
            // tsbSelectOther
            // 
            this.tsbSelectOther.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSelectOther.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectOther.Image")));
            this.tsbSelectOther.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectOther.Name = "tsbSelectOther";
            this.tsbSelectOther.Size = new System.Drawing.Size(60, 22);
            this.tsbSelectOther.Text = "反选所有";
            this.tsbSelectOther.Click += new System.EventHandler(this.tsbSelectOther_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOriginalRecord
            // 
            this.tsbOriginalRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOriginalRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbOriginalRecord.Image")));
            this.tsbOriginalRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOriginalRecord.Name = "tsbOriginalRecord";
            this.tsbOriginalRecord.Size = new System.Drawing.Size(84, 22);
            this.tsbOriginalRecord.Text = "生成原始记录";
            this.tsbOriginalRecord.Click += new System.EventHandler(this.tsbOriginalRecord_Click);
            // 
            // tsbClearRecord
            // 
            this.tsbClearRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClearRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbClearRecord.Image")));
            this.tsbClearRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClearRecord.Name = "tsbClearRecord";
            this.tsbClearRecord.Size = new System.Drawing.Size(84, 22);
            this.tsbClearRecord.Text = "清空原始记录";
            this.tsbClearRecord.Click += new System.EventHandler(this.tsbClearRecord_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(36, 22);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tspPreview
            // 
            this.tspPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspPreview.Image = ((System.Drawing.Image)(resources.GetObject("tspPreview.Image")));
            this.tspPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspPreview.Name = "tspPreview";
            this.tspPreview.Size = new System.Drawing.Size(36, 22);
            this.tspPreview.Text = "预览";
            this.tspPreview.Click += new System.EventHandler(this.tspPreview_Click);
            // 
            // tsbOutput
            // 
            this.tsbOutput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOutput.Image = ((System.Drawing.Image)(resources.GetObject("tsbOutput.Image")));
            this.tsbOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOutput.Name = "tsbOutput";
            this.tsbOutput.Size = new System.Drawing.Size(36, 22);
            this.tsbOutput.Text = "导出";
            this.tsbOutput.Click += new System.EventHandler(this.tsbOutput_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(36, 22);
            this.tsbClose.Text = "关闭";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // frmOriginalRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 410);
            this.Controls.Add(this.splitOriginalRecode);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOriginalRecord";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检验批原始记录";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOriginalRecord_FormClosing);
            this.Load += new System.EventHandler(this.frmOriginalRecord_Load);
            this.splitOriginalRecode.Panel1.ResumeLayout(false);
            this.splitOriginalRecode.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOriginalRecode)).EndInit();
            this.splitOriginalRecode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOR_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvOriginalRecord;
        private System.Windows.Forms.SplitContainer splitOriginalRecode;
        private FarPoint.Win.Spread.FpSpread fpSpreadOR;
        private FarPoint.Win.Spread.SheetView fpSpreadOR_Sheet1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsbSelectAll;
        private System.Windows.Forms.ToolStripButton tsbSelectOther;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbOriginalRecord;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbClearRecord;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tspPreview;
        private System.Windows.Forms.ToolStripButton tsbOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
