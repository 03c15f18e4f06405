namespace ZenviLio.Pritatra.Business
{
    partial class ucDataEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDataEditor));
            this.splitContainerData = new System.Windows.Forms.SplitContainer();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.tpLibDirectory = new System.Windows.Forms.TabPage();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.tvCatalogue = new System.Windows.Forms.TreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.tvMyTable = new System.Windows.Forms.TreeView();
            this.cbbDataLibrary = new System.Windows.Forms.ComboBox();
            this.panelTools = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbMoveoutTable = new System.Windows.Forms.ToolStripButton();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.tsbMoveinTable = new System.Windows.Forms.ToolStripButton();
            this.tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGDDirectory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMyTable = new System.Windows.Forms.ToolStripButton();
            this.tpRecycle = new System.Windows.Forms.TabPage();
            this.lvRecycle = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuRecycle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelExcelGrid = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSummary = new System.Windows.Forms.ToolStripButton();
            this.tsbOriginalRecord = new System.Windows.Forms.ToolStripButton();
            this.tsbCheckoutTable = new System.Windows.Forms.ToolStripButton();
            this.tsbJudge = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBuildSubsideWatchRecord = new System.Windows.Forms.ToolStripButton();
            this.tsbCountScope = new System.Windows.Forms.ToolStripButton();
            this.tsbGDAQ2030301Judge = new System.Windows.Forms.ToolStripButton();
            this.tssTable = new System.Windows.Forms.ToolStripSeparator();
            this.tsbInputFile = new System.Windows.Forms.ToolStripButton();
            this.tsbExportTable = new System.Windows.Forms.ToolStripButton();
            this.tsbExample = new System.Windows.Forms.ToolStripButton();
            this.tsbSave2Example = new System.Windows.Forms.ToolStripButton();
            this.tssRowColumn = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddRow = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.tsbAddColumn = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteColumn = new System.Windows.Forms.ToolStripButton();
            this.imageListExample = new System.Windows.Forms.ImageList(this.components);
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.timerSystem = new System.Windows.Forms.Timer(this.components);
            this.timerExpand = new System.Windows.Forms.Timer(this.components);
            this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
            this.timerGroupFile = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerData)).BeginInit();
            this.splitContainerData.Panel1.SuspendLayout();
            this.splitContainerData.Panel2.SuspendLayout();
            this.splitContainerData.SuspendLayout();
            this.tabControlData.SuspendLayout();
            this.tpLibDirectory.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            this.panelTools.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tpRecycle.SuspendLayout();
            this.contextMenuRecycle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerData
            // 
            this.splitContainerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerData.Location = new System.Drawing.Point(0, 0);
            this.splitContainerData.Name = "splitContainerData";
            // 
            // splitContainerData.Panel1
            // 
            this.splitContainerData.Panel1.Controls.Add(this.tabControlData);
            // 
            // splitContainerData.Panel2
            // 
            this.splitContainerData.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerData.Panel2.Controls.Add(this.panelExcelGrid);
            this.splitContainerData.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainerData.Size = new System.Drawing.Size(933, 446);
            this.splitContainerData.SplitterDistance = 280;
            this.splitContainerData.TabIndex = 0;
            // 
            // tabControlData
            // 
            this.tabControlData.Controls.Add(this.tpLibDirectory);
            this.tabControlData.Controls.Add(this.tpRecycle);
            this.tabControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlData.Location = new System.Drawing.Point(0, 0);
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.SelectedIndex = 0;
            this.tabControlData.Size = new System.Drawing.Size(280, 446);
            this.tabControlData.TabIndex = 4;
            // 
            // tpLibDirectory
            // 
            this.tpLibDirectory.Controls.Add(this.panelTreeView);
            this.tpLibDirectory.Controls.Add(this.cbbDataLibrary);
            this.tpLibDirectory.Controls.Add(this.panelTools);
            this.tpLibDirectory.Location = new System.Drawing.Point(4, 22);
            this.tpLibDirectory.Name = "tpLibDirectory";
            this.tpLibDirectory.Padding = new System.Windows.Forms.Padding(3);
            this.tpLibDirectory.Size = new System.Drawing.Size(272, 420);
            this.tpLibDirectory.TabIndex = 0;
            this.tpLibDirectory.Text = "库目录";
            this.tpLibDirectory.UseVisualStyleBackColor = true;
            // 
            // panelTreeView
            // 
            this.panelTreeView.Controls.Add(this.tvCatalogue);
            this.panelTreeView.Controls.Add(this.tvMyTable);
            this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeView.Location = new System.Drawing.Point(3, 48);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Size = new System.Drawing.Size(266, 369);
            this.panelTreeView.TabIndex = 9;
            // 
            // tvCatalogue
            // 
            this.tvCatalogue.AllowDrop = true;
            this.tvCatalogue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCatalogue.FullRowSelect = true;
            this.tvCatalogue.HideSelection = false;
            this.tvCatalogue.ImageIndex = 0;
            this.tvCatalogue.ImageList = this.imageListTreeView;
            this.tvCatalogue.Location = new System.Drawing.Point(0, 0);
            this.tvCatalogue.Name = "tvCatalogue";
            this.tvCatalogue.SelectedImageIndex = 0;
            this.tvCatalogue.Size = new System.Drawing.Size(266, 369);
            this.tvCatalogue.TabIndex = 0;
            this.tvCatalogue.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCatalogue_BeforeCollapse);
            this.tvCatalogue.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCatalogue_BeforeExpand);
            this.tvCatalogue.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCatalogue_AfterSelect);
            this.tvCatalogue.Click += new System.EventHandler(this.tvCatalogue_Click);
            this.tvCatalogue.DoubleClick += new System.EventHandler(this.tvCatalogue_DoubleClick);
            this.tvCatalogue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCatalogue_MouseDown);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "HeaderFooterFilePathInsert.png");
            this.imageListTreeView.Images.SetKeyName(1, "FileOpen.png");
            this.imageListTreeView.Images.SetKeyName(2, "NodeClose.jpg");
            this.imageListTreeView.Images.SetKeyName(3, "NodeOpen.jpg");
            this.imageListTreeView.Images.SetKeyName(4, "E1616-2.png");
            this.imageListTreeView.Images.SetKeyName(5, "E1616-2.png");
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
            this.imageListTreeView.Images.SetKeyName(18, "FolderList32.png");
            this.imageListTreeView.Images.SetKeyName(19, "HeaderFooterFilePathInsert.png");
            this.imageListTreeView.Images.SetKeyName(20, "Book_angleHS.png");
            this.imageListTreeView.Images.SetKeyName(21, "Book_openHS.png");
            this.imageListTreeView.Images.SetKeyName(22, "MicrosoftExcel.png");
            this.imageListTreeView.Images.SetKeyName(23, "FileCompatibilityChecker.png");
            this.imageListTreeView.Images.SetKeyName(24, "file2.png");
            this.imageListTreeView.Images.SetKeyName(25, "folder_user.png");
            this.imageListTreeView.Images.SetKeyName(26, "file3.png");
            this.imageListTreeView.Images.SetKeyName(27, "file3.png");
            this.imageListTreeView.Images.SetKeyName(28, "file1.png");
            this.imageListTreeView.Images.SetKeyName(29, "file0.png");
            // 
            // tvMyTable
            // 
            this.tvMyTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMyTable.FullRowSelect = true;
            this.tvMyTable.HideSelection = false;
            this.tvMyTable.ImageIndex = 0;
            this.tvMyTable.ImageList = this.imageListTreeView;
            this.tvMyTable.Location = new System.Drawing.Point(0, 0);
            this.tvMyTable.Name = "tvMyTable";
            this.tvMyTable.SelectedImageIndex = 0;
            this.tvMyTable.Size = new System.Drawing.Size(266, 369);
            this.tvMyTable.TabIndex = 7;
            this.tvMyTable.Visible = false;
            this.tvMyTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMyTable_AfterSelect);
            // 
            // cbbDataLibrary
            // 
            this.cbbDataLibrary.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbbDataLibrary.FormattingEnabled = true;
            this.cbbDataLibrary.Location = new System.Drawing.Point(3, 28);
            this.cbbDataLibrary.Name = "cbbDataLibrary";
            this.cbbDataLibrary.Size = new System.Drawing.Size(266, 20);
            this.cbbDataLibrary.TabIndex = 5;
            this.cbbDataLibrary.SelectedIndexChanged += new System.EventHandler(this.cbbDataLibrary_SelectedIndexChanged);
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.toolStrip2);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Location = new System.Drawing.Point(3, 3);
            this.panelTools.Name = "panelTools";
            this.panelTools.Size = new System.Drawing.Size(266, 25);
            this.panelTools.TabIndex = 8;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMoveoutTable,
            this.tsbUp,
            this.tsbDown,
            this.tsbMoveinTable,
            this.tss3,
            this.tsbGDDirectory,
            this.toolStripSeparator2,
            this.tsbMyTable});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(266, 25);
            this.toolStrip2.TabIndex = 9;
            // 
            // tsbMoveoutTable
            // 
            this.tsbMoveoutTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveoutTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoveoutTable.Image")));
            this.tsbMoveoutTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveoutTable.Name = "tsbMoveoutTable";
            this.tsbMoveoutTable.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveoutTable.Text = "移出表格";
            this.tsbMoveoutTable.Click += new System.EventHandler(this.tsbMoveoutTable_Click);
            // 
            // tsbUp
            // 
            this.tsbUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbUp.Image")));
            this.tsbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Size = new System.Drawing.Size(23, 22);
            this.tsbUp.ToolTipText = "表格上移";
            this.tsbUp.Click += new System.EventHandler(this.tsbUp_Click);
            // 
            // tsbDown
            // 
            this.tsbDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbDown.Image")));
            this.tsbDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Size = new System.Drawing.Size(23, 22);
            this.tsbDown.ToolTipText = "表格下移";
            this.tsbDown.Click += new System.EventHandler(this.tsbDown_Click);
            // 
            // tsbMoveinTable
            // 
            this.tsbMoveinTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMoveinTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoveinTable.Image")));
            this.tsbMoveinTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoveinTable.Name = "tsbMoveinTable";
            this.tsbMoveinTable.Size = new System.Drawing.Size(23, 22);
            this.tsbMoveinTable.Text = "移入表格";
            this.tsbMoveinTable.Click += new System.EventHandler(this.tsbMoveinTable_Click);
            // 
            // tss3
            // 
            this.tss3.Name = "tss3";
            this.tss3.Size = new System.Drawing.Size(6, 25);
            this.tss3.Visible = false;
            // 
            // tsbGDDirectory
            // 
            this.tsbGDDirectory.Image = ((System.Drawing.Image)(resources.GetObject("tsbGDDirectory.Image")));
            this.tsbGDDirectory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGDDirectory.Name = "tsbGDDirectory";
            this.tsbGDDirectory.Size = new System.Drawing.Size(76, 22);
            this.tsbGDDirectory.Text = "组卷目录";
            this.tsbGDDirectory.Visible = false;
            this.tsbGDDirectory.Click += new System.EventHandler(this.tsbGDDirectory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMyTable
            // 
            this.tsbMyTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbMyTable.Image")));
            this.tsbMyTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMyTable.Name = "tsbMyTable";
            this.tsbMyTable.Size = new System.Drawing.Size(76, 22);
            this.tsbMyTable.Text = "我的表格";
            this.tsbMyTable.Click += new System.EventHandler(this.tsbMyTable_Click);
            // 
            // tpRecycle
            // 
            this.tpRecycle.Controls.Add(this.lvRecycle);
            this.tpRecycle.Location = new System.Drawing.Point(4, 22);
            this.tpRecycle.Name = "tpRecycle";
            this.tpRecycle.Size = new System.Drawing.Size(272, 420);
            this.tpRecycle.TabIndex = 2;
            this.tpRecycle.Text = "回收站";
            this.tpRecycle.UseVisualStyleBackColor = true;
            // 
            // lvRecycle
            // 
            this.lvRecycle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvRecycle.ContextMenuStrip = this.contextMenuRecycle;
            this.lvRecycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecycle.FullRowSelect = true;
            this.lvRecycle.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvRecycle.HideSelection = false;
            this.lvRecycle.Location = new System.Drawing.Point(0, 0);
            this.lvRecycle.Name = "lvRecycle";
            this.lvRecycle.Size = new System.Drawing.Size(272, 420);
            this.lvRecycle.SmallImageList = this.imageListTreeView;
            this.lvRecycle.TabIndex = 1;
            this.lvRecycle.UseCompatibleStateImageBehavior = false;
            this.lvRecycle.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 240;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 160;
            // 
            // contextMenuRecycle
            // 
            this.contextMenuRecycle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRestore,
            this.tsmiDelete,
            this.toolStripMenuItem1,
            this.tsmiClear});
            this.contextMenuRecycle.Name = "contextMenuRecycle";
            this.contextMenuRecycle.Size = new System.Drawing.Size(137, 76);
            // 
            // tsmiRestore
            // 
            this.tsmiRestore.Name = "tsmiRestore";
            this.tsmiRestore.Size = new System.Drawing.Size(136, 22);
            this.tsmiRestore.Text = "还原";
            this.tsmiRestore.Click += new System.EventHandler(this.tsmiRestore_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(136, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(136, 22);
            this.tsmiClear.Text = "清空回收站";
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // panelExcelGrid
            // 
            this.panelExcelGrid.BackColor = System.Drawing.Color.White;
            this.panelExcelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExcelGrid.Location = new System.Drawing.Point(0, 25);
            this.panelExcelGrid.Name = "panelExcelGrid";
            this.panelExcelGrid.Size = new System.Drawing.Size(649, 421);
            this.panelExcelGrid.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSummary,
            this.tsbOriginalRecord,
            this.tsbCheckoutTable,
            this.tsbJudge,
            this.toolStripSeparator1,
            this.tsbBuildSubsideWatchRecord,
            this.tsbCountScope,
            this.tsbGDAQ2030301Judge,
            this.tssTable,
            this.tsbInputFile,
            this.tsbExportTable,
            this.tsbExample,
            this.tsbSave2Example,
            this.tssRowColumn,
            this.tsbAddRow,
            this.tsbDeleteRow,
            this.tsbAddColumn,
            this.tsbDeleteColumn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(649, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSummary
            // 
            this.tsbSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbSummary.Image")));
            this.tsbSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSummary.Name = "tsbSummary";
            this.tsbSummary.Size = new System.Drawing.Size(76, 22);
            this.tsbSummary.Text = "分部分项";
            this.tsbSummary.Visible = false;
            this.tsbSummary.Click += new System.EventHandler(this.tsbSummary_Click);
            // 
            // tsbOriginalRecord
            // 
            this.tsbOriginalRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbOriginalRecord.Image")));
            this.tsbOriginalRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOriginalRecord.Name = "tsbOriginalRecord";
            this.tsbOriginalRecord.Size = new System.Drawing.Size(76, 22);
            this.tsbOriginalRecord.Text = "原始记录";
            this.tsbOriginalRecord.Visible = false;
            this.tsbOriginalRecord.Click += new System.EventHandler(this.tsbOriginalRecord_Click);
            // 
            // tsbCheckoutTable
            // 
            this.tsbCheckoutTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckoutTable.Image")));
            this.tsbCheckoutTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCheckoutTable.Name = "tsbCheckoutTable";
            this.tsbCheckoutTable.Size = new System.Drawing.Size(64, 22);
            this.tsbCheckoutTable.Text = "报验表";
            this.tsbCheckoutTable.Visible = false;
            this.tsbCheckoutTable.Click += new System.EventHandler(this.tsbCheckoutTable_Click);
            // 
            // tsbJudge
            // 
            this.tsbJudge.Image = ((System.Drawing.Image)(resources.GetObject("tsbJudge.Image")));
            this.tsbJudge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJudge.Name = "tsbJudge";
            this.tsbJudge.Size = new System.Drawing.Size(52, 22);
            this.tsbJudge.Text = "评定";
            this.tsbJudge.Visible = false;
            this.tsbJudge.Click += new System.EventHandler(this.tsbJudge_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBuildSubsideWatchRecord
            // 
            this.tsbBuildSubsideWatchRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuildSubsideWatchRecord.Image")));
            this.tsbBuildSubsideWatchRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuildSubsideWatchRecord.Name = "tsbBuildSubsideWatchRecord";
            this.tsbBuildSubsideWatchRecord.Size = new System.Drawing.Size(124, 22);
            this.tsbBuildSubsideWatchRecord.Text = "生成建筑物沉降图";
            this.tsbBuildSubsideWatchRecord.Visible = false;
            this.tsbBuildSubsideWatchRecord.Click += new System.EventHandler(this.tsbBuildSubsideWatchRecord_Click);
            // 
            // tsbCountScope
            // 
            this.tsbCountScope.Image = ((System.Drawing.Image)(resources.GetObject("tsbCountScope.Image")));
            this.tsbCountScope.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCountScope.Name = "tsbCountScope";
            this.tsbCountScope.Size = new System.Drawing.Size(76, 22);
            this.tsbCountScope.Text = "汇总计算";
            this.tsbCountScope.ToolTipText = "统计范围 混凝土抗压强度计算";
            this.tsbCountScope.Visible = false;
            this.tsbCountScope.Click += new System.EventHandler(this.tsbCountScope_Click);
            // 
            // tsbGDAQ2030301Judge
            // 
            this.tsbGDAQ2030301Judge.Image = ((System.Drawing.Image)(resources.GetObject("tsbGDAQ2030301Judge.Image")));
            this.tsbGDAQ2030301Judge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGDAQ2030301Judge.Name = "tsbGDAQ2030301Judge";
            this.tsbGDAQ2030301Judge.Size = new System.Drawing.Size(100, 22);
            this.tsbGDAQ2030301Judge.Text = "安全检查评分";
            this.tsbGDAQ2030301Judge.Visible = false;
            this.tsbGDAQ2030301Judge.Click += new System.EventHandler(this.tsbGDAQ2030301Judge_Click);
            // 
            // tssTable
            // 
            this.tssTable.Name = "tssTable";
            this.tssTable.Size = new System.Drawing.Size(6, 25);
            this.tssTable.Visible = false;
            // 
            // tsbInputFile
            // 
            this.tsbInputFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbInputFile.Image")));
            this.tsbInputFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInputFile.Name = "tsbInputFile";
            this.tsbInputFile.Size = new System.Drawing.Size(76, 22);
            this.tsbInputFile.Text = "导入表格";
            this.tsbInputFile.Visible = false;
            this.tsbInputFile.Click += new System.EventHandler(this.tsbInputFile_Click);
            // 
            // tsbExportTable
            // 
            this.tsbExportTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportTable.Image")));
            this.tsbExportTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportTable.Name = "tsbExportTable";
            this.tsbExportTable.Size = new System.Drawing.Size(76, 22);
            this.tsbExportTable.Text = "导出表格";
            this.tsbExportTable.Visible = false;
            this.tsbExportTable.Click += new System.EventHandler(this.tsbExportTable_Click);
            // 
            // tsbExample
            // 
            this.tsbExample.Image = ((System.Drawing.Image)(resources.GetObject("tsbExample.Image")));
            this.tsbExample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExample.Name = "tsbExample";
            this.tsbExample.Size = new System.Drawing.Size(52, 22);
            this.tsbExample.Text = "范例";
            this.tsbExample.Visible = false;
            this.tsbExample.Click += new System.EventHandler(this.tsbExample_Click);
            // 
            // tsbSave2Example
            // 
            this.tsbSave2Example.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave2Example.Image")));
            this.tsbSave2Example.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave2Example.Name = "tsbSave2Example";
            this.tsbSave2Example.Size = new System.Drawing.Size(88, 22);
            this.tsbSave2Example.Text = "保存为范例";
            this.tsbSave2Example.Visible = false;
            this.tsbSave2Example.Click += new System.EventHandler(this.tsbSave2Example_Click);
            // 
            // tssRowColumn
            // 
            this.tssRowColumn.Name = "tssRowColumn";
            this.tssRowColumn.Size = new System.Drawing.Size(6, 25);
            this.tssRowColumn.Visible = false;
            // 
            // tsbAddRow
            // 
            this.tsbAddRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRow.Image")));
            this.tsbAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddRow.Name = "tsbAddRow";
            this.tsbAddRow.Size = new System.Drawing.Size(64, 22);
            this.tsbAddRow.Text = "插入行";
            this.tsbAddRow.ToolTipText = "在当前行后面添加一行。";
            this.tsbAddRow.Visible = false;
            this.tsbAddRow.Click += new System.EventHandler(this.tsbAddRow_Click);
            // 
            // tsbDeleteRow
            // 
            this.tsbDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteRow.Image")));
            this.tsbDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteRow.Name = "tsbDeleteRow";
            this.tsbDeleteRow.Size = new System.Drawing.Size(64, 22);
            this.tsbDeleteRow.Text = "删除行";
            this.tsbDeleteRow.ToolTipText = "删除当前行。";
            this.tsbDeleteRow.Visible = false;
            this.tsbDeleteRow.Click += new System.EventHandler(this.tsbDeleteRow_Click);
            // 
            // tsbAddColumn
            // 
            this.tsbAddColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddColumn.Image")));
            this.tsbAddColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddColumn.Name = "tsbAddColumn";
            this.tsbAddColumn.Size = new System.Drawing.Size(64, 22);
            this.tsbAddColumn.Text = "插入列";
            this.tsbAddColumn.ToolTipText = "在当前列后面添加一列。";
            this.tsbAddColumn.Visible = false;
            this.tsbAddColumn.Click += new System.EventHandler(this.tsbAddColumn_Click);
            // 
            // tsbDeleteColumn
            // 
            this.tsbDeleteColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteColumn.Image")));
            this.tsbDeleteColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteColumn.Name = "tsbDeleteColumn";
            this.tsbDeleteColumn.Size = new System.Drawing.Size(64, 22);
            this.tsbDeleteColumn.Text = "删除列";
            this.tsbDeleteColumn.ToolTipText = "删除当前列";
            this.tsbDeleteColumn.Visible = false;
            this.tsbDeleteColumn.Click += new System.EventHandler(this.tsbDeleteColumn_Click);
            // 
            // imageListExample
            // 
            this.imageListExample.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListExample.ImageStream")));
            this.imageListExample.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListExample.Images.SetKeyName(0, "FileSaveAsExcel97_2003.png");
            // 
            // imageListMenu
            // 
            this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
            this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMenu.Images.SetKeyName(0, "NewTableStyleWord.png");
            this.imageListMenu.Images.SetKeyName(1, "DeclineInvitation.png");
            this.imageListMenu.Images.SetKeyName(2, "Copy.png");
            this.imageListMenu.Images.SetKeyName(3, "Paste.png");
            this.imageListMenu.Images.SetKeyName(4, "ReviewNewComment.png");
            this.imageListMenu.Images.SetKeyName(5, "ReviewDeleteCommentPowerPoint.png");
            this.imageListMenu.Images.SetKeyName(6, "ImportExcel.png");
            this.imageListMenu.Images.SetKeyName(7, "ExportExcel.png");
            this.imageListMenu.Images.SetKeyName(8, "MessagePrevious.png");
            this.imageListMenu.Images.SetKeyName(9, "MessageNext.png");
            this.imageListMenu.Images.SetKeyName(10, "FileOpenDatabase.png");
            this.imageListMenu.Images.SetKeyName(11, "FileClose.png");
            this.imageListMenu.Images.SetKeyName(12, "MicrosoftExcel.png");
            // 
            // timerSystem
            // 
            this.timerSystem.Tick += new System.EventHandler(this.timerSystem_Tick);
            // 
            // timerExpand
            // 
            this.timerExpand.Tick += new System.EventHandler(this.timerExpand_Tick);
            // 
            // timerAutoSave
            // 
            this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
            // 
            // timerGroupFile
            // 
            this.timerGroupFile.Interval = 1000;
            this.timerGroupFile.Tick += new System.EventHandler(this.timerGroupFile_Tick);
            // 
            // ucDataEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerData);
            this.Name = "ucDataEditor";
            this.Size = new System.Drawing.Size(933, 446);
            this.splitContainerData.Panel1.ResumeLayout(false);
            this.splitContainerData.Panel2.ResumeLayout(false);
            this.splitContainerData.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerData)).EndInit();
            this.splitContainerData.ResumeLayout(false);
            this.tabControlData.ResumeLayout(false);
            this.tpLibDirectory.ResumeLayout(false);
            this.panelTreeView.ResumeLayout(false);
            this.panelTools.ResumeLayout(false);
            this.panelTools.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tpRecycle.ResumeLayout(false);
            this.contextMenuRecycle.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainerData;
        private System.Windows.Forms.TreeView tvCatalogue;
        private System.Windows.Forms.Panel panelExcelGrid;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.TabPage tpLibDirectory;
        private System.Windows.Forms.TabPage tpRecycle;
        private System.Windows.Forms.ImageList imageListMenu;
        private System.Windows.Forms.ListView lvRecycle;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuRecycle;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestore;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClear;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ComboBox cbbDataLibrary;
        private System.Windows.Forms.ToolStripButton tsbOriginalRecord;
        private System.Windows.Forms.ToolStripButton tsbCheckoutTable;
        private System.Windows.Forms.ToolStripButton tsbJudge;
        private System.Windows.Forms.ToolStripButton tsbSummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TreeView tvMyTable;
        private System.Windows.Forms.Panel panelTreeView;
        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private System.Windows.Forms.ToolStripButton tsbDown;
        private System.Windows.Forms.ToolStripSeparator tss3;
        private System.Windows.Forms.ToolStripButton tsbMyTable;
        private System.Windows.Forms.ImageList imageListExample;
        private System.Windows.Forms.ToolStripButton tsbBuildSubsideWatchRecord;
        private System.Windows.Forms.ToolStripButton tsbInputFile;
        private System.Windows.Forms.ToolStripButton tsbCountScope;
        private System.Windows.Forms.Timer timerSystem;
        private System.Windows.Forms.ToolStripButton tsbMoveoutTable;
        private System.Windows.Forms.ToolStripButton tsbMoveinTable;
        private System.Windows.Forms.ToolStripSeparator tssTable;
        private System.Windows.Forms.ToolStripButton tsbExample;
        private System.Windows.Forms.ToolStripButton tsbSave2Example;
        private System.Windows.Forms.ToolStripButton tsbGDAQ2030301Judge;
        private System.Windows.Forms.ToolStripButton tsbExportTable;
        private System.Windows.Forms.Timer timerExpand;
        private System.Windows.Forms.ToolStripSeparator tssRowColumn;
        private System.Windows.Forms.ToolStripButton tsbAddRow;
        private System.Windows.Forms.ToolStripButton tsbDeleteRow;
        private System.Windows.Forms.ToolStripButton tsbAddColumn;
        private System.Windows.Forms.ToolStripButton tsbDeleteColumn;
        private System.Windows.Forms.Timer timerAutoSave;
        private System.Windows.Forms.ToolStripButton tsbGDDirectory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timerGroupFile;
    }
}
