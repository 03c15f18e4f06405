namespace ZenviLio.Pritatra.Business
{
    partial class frmExample
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbClearExample;
        private System.Windows.Forms.ToolStripButton tsbDeleteExample;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ListView lvExample;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageListListView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbNewTable;
        public System.Windows.Forms.ToolStripButton tsbApply2Table;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Timer timerLoaded;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExample));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewTable = new System.Windows.Forms.ToolStripButton();
            this.tsbApply2Table = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearExample = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteExample = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvExample = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageListListView = new System.Windows.Forms.ImageList(this.components);
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.timerLoaded = new System.Windows.Forms.Timer(this.components);
            this.panelCenter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.panel1);
            this.panelCenter.Controls.Add(this.toolStrip1);
            this.panelCenter.Size = new System.Drawing.Size(1044, 490);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.toolStrip1, 0);
            this.panelCenter.Controls.SetChildIndex(this.panel1, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(713, 327);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(627, 327);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewTable,
            this.tsbApply2Table,
            this.toolStripSeparator1,
            this.tsbClearExample,
            this.tsbDeleteExample});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1044, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewTable
            // 
            this.tsbNewTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewTable.Image")));
            this.tsbNewTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewTable.Name = "tsbNewTable";
            this.tsbNewTable.Size = new System.Drawing.Size(76, 22);
            this.tsbNewTable.Text = "新建表格";
            this.tsbNewTable.Click += new System.EventHandler(this.tsbNewTable_Click);
            // 
            // tsbApply2Table
            // 
            this.tsbApply2Table.Image = ((System.Drawing.Image)(resources.GetObject("tsbApply2Table.Image")));
            this.tsbApply2Table.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApply2Table.Name = "tsbApply2Table";
            this.tsbApply2Table.Size = new System.Drawing.Size(88, 22);
            this.tsbApply2Table.Text = "应用到表格";
            this.tsbApply2Table.Click += new System.EventHandler(this.tsbApply2Table_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClearExample
            // 
            this.tsbClearExample.Image = ((System.Drawing.Image)(resources.GetObject("tsbClearExample.Image")));
            this.tsbClearExample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClearExample.Name = "tsbClearExample";
            this.tsbClearExample.Size = new System.Drawing.Size(100, 22);
            this.tsbClearExample.Text = "清空所有范例";
            this.tsbClearExample.Click += new System.EventHandler(this.tsbClearExample_Click);
            // 
            // tsbDeleteExample
            // 
            this.tsbDeleteExample.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteExample.Image")));
            this.tsbDeleteExample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteExample.Name = "tsbDeleteExample";
            this.tsbDeleteExample.Size = new System.Drawing.Size(100, 22);
            this.tsbDeleteExample.Text = "删除选中范例";
            this.tsbDeleteExample.Click += new System.EventHandler(this.tsbDeleteExample_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1044, 465);
            this.panel1.TabIndex = 20;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lvExample);
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread1);
            this.splitContainer1.Size = new System.Drawing.Size(1044, 465);
            this.splitContainer1.SplitterDistance = 246;
            this.splitContainer1.TabIndex = 3;
            // 
            // lvExample
            // 
            this.lvExample.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExample.FullRowSelect = true;
            this.lvExample.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvExample.HideSelection = false;
            this.lvExample.Location = new System.Drawing.Point(0, 0);
            this.lvExample.Name = "lvExample";
            this.lvExample.Size = new System.Drawing.Size(246, 465);
            this.lvExample.SmallImageList = this.imageListListView;
            this.lvExample.TabIndex = 1;
            this.lvExample.UseCompatibleStateImageBehavior = false;
            this.lvExample.View = System.Windows.Forms.View.Details;
            this.lvExample.SelectedIndexChanged += new System.EventHandler(this.lvExample_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 230;
            // 
            // imageListListView
            // 
            this.imageListListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListListView.ImageStream")));
            this.imageListListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListListView.Images.SetKeyName(0, "Book_angleHS.png");
            this.imageListListView.Images.SetKeyName(1, "Book_openHS.png");
            this.imageListListView.Images.SetKeyName(2, "close.jpg");
            this.imageListListView.Images.SetKeyName(3, "open.jpg");
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(794, 465);
            this.fpSpread1.TabIndex = 2;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // timerLoaded
            // 
            this.timerLoaded.Tick += new System.EventHandler(this.timerLoaded_Tick);
            // 
            // frmExample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 518);
            this.Name = "frmExample";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmExample";
            this.Load += new System.EventHandler(this.frmExample_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
