namespace ZenviLio.Pritatra.Common
{
    partial class frmAddChars
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.Label labelView;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private FarPoint.Win.Spread.FpSpread fpSpread3;
        private FarPoint.Win.Spread.SheetView sheetView2;
        private FarPoint.Win.Spread.FpSpread fpSpread4;
        private FarPoint.Win.Spread.SheetView sheetView3;
        private FarPoint.Win.Spread.FpSpread fpSpread5;
        private FarPoint.Win.Spread.SheetView sheetView4;
        private FarPoint.Win.Spread.FpSpread fpSpread6;
        private FarPoint.Win.Spread.SheetView sheetView5;
        private FarPoint.Win.Spread.FpSpread fpSpread7;
        private FarPoint.Win.Spread.SheetView sheetView6;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Panel PanelTop;
        private System.Windows.Forms.Label labelClose;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSetupFont;

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddChars));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.fpSpread3 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView2 = new FarPoint.Win.Spread.SheetView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.fpSpread4 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView3 = new FarPoint.Win.Spread.SheetView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.fpSpread5 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView4 = new FarPoint.Win.Spread.SheetView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.fpSpread6 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView5 = new FarPoint.Win.Spread.SheetView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.fpSpread7 = new FarPoint.Win.Spread.FpSpread();
            this.sheetView6 = new FarPoint.Win.Spread.SheetView();
            this.labelView = new System.Windows.Forms.Label();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.labelText = new System.Windows.Forms.Label();
            this.PanelTop = new System.Windows.Forms.Panel();
            this.labelClose = new System.Windows.Forms.Label();
            this.btnSetupFont = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView1)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView2)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView3)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView4)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView5)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView6)).BeginInit();
            this.panelCenter.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // enhancedColumnHeaderRenderer1
            // 
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.FromArgb(186, 234, 253);
            enhancedColumnHeaderRenderer1.Name = "enhancedColumnHeaderRenderer1";
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            enhancedColumnHeaderRenderer1.PictureZoomEffect = false;
            enhancedColumnHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.FromArgb(186, 234, 253);
            enhancedColumnHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(223, 240, 248);
            enhancedColumnHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.ZoomFactor = 1F;
            // 
            // enhancedRowHeaderRenderer1
            // 
            enhancedRowHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.FromArgb(186, 234, 253);
            enhancedRowHeaderRenderer1.Name = "enhancedRowHeaderRenderer1";
            enhancedRowHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            enhancedRowHeaderRenderer1.PictureZoomEffect = false;
            enhancedRowHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.Color.FromArgb(186, 234, 253);
            enhancedRowHeaderRenderer1.SelectedBackgroundColor = System.Drawing.Color.FromArgb(223, 240, 248);
            enhancedRowHeaderRenderer1.SelectedGridLineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.ZoomFactor = 1F;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Location = new System.Drawing.Point(3, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 376);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.fpSpread1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(617, 350);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "工程符号";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(617, 350);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 15;
            this.fpSpread1_Sheet1.RowCount = 40;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(10).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(11).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(12).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(13).Width = 40F;
            this.fpSpread1_Sheet1.Columns.Get(14).Width = 40F;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpSpread1_Sheet1.RestrictColumns = true;
            this.fpSpread1_Sheet1.RestrictRows = true;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(6).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(8).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(9).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(11).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(14).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(15).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(16).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(17).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(18).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(19).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(20).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(21).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(22).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(23).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(24).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(25).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(26).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(27).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(28).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(29).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(30).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(31).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(32).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(33).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(34).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(35).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(36).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(37).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(38).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(39).Height = 40F;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.fpSpread2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(617, 350);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "单位符号";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // fpSpread2
            // 
            this.fpSpread2.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread2.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread2.Location = new System.Drawing.Point(0, 0);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView1 });
            this.fpSpread2.Size = new System.Drawing.Size(617, 350);
            this.fpSpread2.TabIndex = 2;
            this.fpSpread2.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView1
            // 
            this.sheetView1.Reset();
            this.sheetView1.SheetName = "Sheet1";
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView1.ColumnCount = 15;
            this.sheetView1.RowCount = 40;
            this.sheetView1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView1.ColumnHeader.Visible = false;
            this.sheetView1.Columns.Get(0).Width = 40F;
            this.sheetView1.Columns.Get(1).Width = 40F;
            this.sheetView1.Columns.Get(2).Width = 40F;
            this.sheetView1.Columns.Get(3).Width = 40F;
            this.sheetView1.Columns.Get(4).Width = 40F;
            this.sheetView1.Columns.Get(5).Width = 40F;
            this.sheetView1.Columns.Get(6).Width = 40F;
            this.sheetView1.Columns.Get(7).Width = 40F;
            this.sheetView1.Columns.Get(8).Width = 40F;
            this.sheetView1.Columns.Get(9).Width = 40F;
            this.sheetView1.Columns.Get(10).Width = 40F;
            this.sheetView1.Columns.Get(11).Width = 40F;
            this.sheetView1.Columns.Get(12).Width = 40F;
            this.sheetView1.Columns.Get(13).Width = 40F;
            this.sheetView1.Columns.Get(14).Width = 40F;
            this.sheetView1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView1.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView1.RestrictColumns = true;
            this.sheetView1.RestrictRows = true;
            this.sheetView1.RowHeader.Columns.Default.Resizable = false;
            this.sheetView1.RowHeader.Visible = false;
            this.sheetView1.Rows.Get(0).Height = 40F;
            this.sheetView1.Rows.Get(1).Height = 40F;
            this.sheetView1.Rows.Get(2).Height = 40F;
            this.sheetView1.Rows.Get(3).Height = 40F;
            this.sheetView1.Rows.Get(4).Height = 40F;
            this.sheetView1.Rows.Get(5).Height = 40F;
            this.sheetView1.Rows.Get(6).Height = 40F;
            this.sheetView1.Rows.Get(7).Height = 40F;
            this.sheetView1.Rows.Get(8).Height = 40F;
            this.sheetView1.Rows.Get(9).Height = 40F;
            this.sheetView1.Rows.Get(10).Height = 40F;
            this.sheetView1.Rows.Get(11).Height = 40F;
            this.sheetView1.Rows.Get(12).Height = 40F;
            this.sheetView1.Rows.Get(13).Height = 40F;
            this.sheetView1.Rows.Get(14).Height = 40F;
            this.sheetView1.Rows.Get(15).Height = 40F;
            this.sheetView1.Rows.Get(16).Height = 40F;
            this.sheetView1.Rows.Get(17).Height = 40F;
            this.sheetView1.Rows.Get(18).Height = 40F;
            this.sheetView1.Rows.Get(19).Height = 40F;
            this.sheetView1.Rows.Get(20).Height = 40F;
            this.sheetView1.Rows.Get(21).Height = 40F;
            this.sheetView1.Rows.Get(22).Height = 40F;
            this.sheetView1.Rows.Get(23).Height = 40F;
            this.sheetView1.Rows.Get(24).Height = 40F;
            this.sheetView1.Rows.Get(25).Height = 40F;
            this.sheetView1.Rows.Get(26).Height = 40F;
            this.sheetView1.Rows.Get(27).Height = 40F;
            this.sheetView1.Rows.Get(28).Height = 40F;
            this.sheetView1.Rows.Get(29).Height = 40F;
            this.sheetView1.Rows.Get(30).Height = 40F;
            this.sheetView1.Rows.Get(31).Height = 40F;
            this.sheetView1.Rows.Get(32).Height = 40F;
            this.sheetView1.Rows.Get(33).Height = 40F;
            this.sheetView1.Rows.Get(34).Height = 40F;
            this.sheetView1.Rows.Get(35).Height = 40F;
            this.sheetView1.Rows.Get(36).Height = 40F;
            this.sheetView1.Rows.Get(37).Height = 40F;
            this.sheetView1.Rows.Get(38).Height = 40F;
            this.sheetView1.Rows.Get(39).Height = 40F;
            this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.fpSpread3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(617, 350);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "数学符号";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // fpSpread3
            // 
            this.fpSpread3.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread3.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread3.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread3.Location = new System.Drawing.Point(0, 0);
            this.fpSpread3.Name = "fpSpread3";
            this.fpSpread3.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread3.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView2 });
            this.fpSpread3.Size = new System.Drawing.Size(617, 350);
            this.fpSpread3.TabIndex = 3;
            this.fpSpread3.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView2
            // 
            this.sheetView2.Reset();
            this.sheetView2.SheetName = "Sheet1";
            this.sheetView2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView2.ColumnCount = 15;
            this.sheetView2.RowCount = 40;
            this.sheetView2.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView2.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView2.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView2.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView2.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView2.ColumnHeader.Visible = false;
            this.sheetView2.Columns.Get(0).Width = 40F;
            this.sheetView2.Columns.Get(1).Width = 40F;
            this.sheetView2.Columns.Get(2).Width = 40F;
            this.sheetView2.Columns.Get(3).Width = 40F;
            this.sheetView2.Columns.Get(4).Width = 40F;
            this.sheetView2.Columns.Get(5).Width = 40F;
            this.sheetView2.Columns.Get(6).Width = 40F;
            this.sheetView2.Columns.Get(7).Width = 40F;
            this.sheetView2.Columns.Get(8).Width = 40F;
            this.sheetView2.Columns.Get(9).Width = 40F;
            this.sheetView2.Columns.Get(10).Width = 40F;
            this.sheetView2.Columns.Get(11).Width = 40F;
            this.sheetView2.Columns.Get(12).Width = 40F;
            this.sheetView2.Columns.Get(13).Width = 40F;
            this.sheetView2.Columns.Get(14).Width = 40F;
            this.sheetView2.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView2.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView2.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView2.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView2.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView2.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView2.RestrictColumns = true;
            this.sheetView2.RestrictRows = true;
            this.sheetView2.RowHeader.Columns.Default.Resizable = false;
            this.sheetView2.RowHeader.Visible = false;
            this.sheetView2.Rows.Get(0).Height = 40F;
            this.sheetView2.Rows.Get(1).Height = 40F;
            this.sheetView2.Rows.Get(2).Height = 40F;
            this.sheetView2.Rows.Get(3).Height = 40F;
            this.sheetView2.Rows.Get(4).Height = 40F;
            this.sheetView2.Rows.Get(5).Height = 40F;
            this.sheetView2.Rows.Get(6).Height = 40F;
            this.sheetView2.Rows.Get(7).Height = 40F;
            this.sheetView2.Rows.Get(8).Height = 40F;
            this.sheetView2.Rows.Get(9).Height = 40F;
            this.sheetView2.Rows.Get(10).Height = 40F;
            this.sheetView2.Rows.Get(11).Height = 40F;
            this.sheetView2.Rows.Get(12).Height = 40F;
            this.sheetView2.Rows.Get(13).Height = 40F;
            this.sheetView2.Rows.Get(14).Height = 40F;
            this.sheetView2.Rows.Get(15).Height = 40F;
            this.sheetView2.Rows.Get(16).Height = 40F;
            this.sheetView2.Rows.Get(17).Height = 40F;
            this.sheetView2.Rows.Get(18).Height = 40F;
            this.sheetView2.Rows.Get(19).Height = 40F;
            this.sheetView2.Rows.Get(20).Height = 40F;
            this.sheetView2.Rows.Get(21).Height = 40F;
            this.sheetView2.Rows.Get(22).Height = 40F;
            this.sheetView2.Rows.Get(23).Height = 40F;
            this.sheetView2.Rows.Get(24).Height = 40F;
            this.sheetView2.Rows.Get(25).Height = 40F;
            this.sheetView2.Rows.Get(26).Height = 40F;
            this.sheetView2.Rows.Get(27).Height = 40F;
            this.sheetView2.Rows.Get(28).Height = 40F;
            this.sheetView2.Rows.Get(29).Height = 40F;
            this.sheetView2.Rows.Get(30).Height = 40F;
            this.sheetView2.Rows.Get(31).Height = 40F;
            this.sheetView2.Rows.Get(32).Height = 40F;
            this.sheetView2.Rows.Get(33).Height = 40F;
            this.sheetView2.Rows.Get(34).Height = 40F;
            this.sheetView2.Rows.Get(35).Height = 40F;
            this.sheetView2.Rows.Get(36).Height = 40F;
            this.sheetView2.Rows.Get(37).Height = 40F;
            this.sheetView2.Rows.Get(38).Height = 40F;
            this.sheetView2.Rows.Get(39).Height = 40F;
            this.sheetView2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.fpSpread4);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(617, 350);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "数字序号";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // fpSpread4
            // 
            this.fpSpread4.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread4.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread4.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread4.Location = new System.Drawing.Point(0, 0);
            this.fpSpread4.Name = "fpSpread4";
            this.fpSpread4.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread4.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView3 });
            this.fpSpread4.Size = new System.Drawing.Size(617, 350);
            this.fpSpread4.TabIndex = 3;
            this.fpSpread4.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView3
            // 
            this.sheetView3.Reset();
            this.sheetView3.SheetName = "Sheet1";
            this.sheetView3.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView3.ColumnCount = 15;
            this.sheetView3.RowCount = 40;
            this.sheetView3.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView3.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView3.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView3.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView3.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView3.ColumnHeader.Visible = false;
            this.sheetView3.Columns.Get(0).Width = 40F;
            this.sheetView3.Columns.Get(1).Width = 40F;
            this.sheetView3.Columns.Get(2).Width = 40F;
            this.sheetView3.Columns.Get(3).Width = 40F;
            this.sheetView3.Columns.Get(4).Width = 40F;
            this.sheetView3.Columns.Get(5).Width = 40F;
            this.sheetView3.Columns.Get(6).Width = 40F;
            this.sheetView3.Columns.Get(7).Width = 40F;
            this.sheetView3.Columns.Get(8).Width = 40F;
            this.sheetView3.Columns.Get(9).Width = 40F;
            this.sheetView3.Columns.Get(10).Width = 40F;
            this.sheetView3.Columns.Get(11).Width = 40F;
            this.sheetView3.Columns.Get(12).Width = 40F;
            this.sheetView3.Columns.Get(13).Width = 40F;
            this.sheetView3.Columns.Get(14).Width = 40F;
            this.sheetView3.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView3.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView3.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView3.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView3.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView3.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView3.RestrictColumns = true;
            this.sheetView3.RestrictRows = true;
            this.sheetView3.RowHeader.Columns.Default.Resizable = false;
            this.sheetView3.RowHeader.Visible = false;
            this.sheetView3.Rows.Get(0).Height = 40F;
            this.sheetView3.Rows.Get(1).Height = 40F;
            this.sheetView3.Rows.Get(2).Height = 40F;
            this.sheetView3.Rows.Get(3).Height = 40F;
            this.sheetView3.Rows.Get(4).Height = 40F;
            this.sheetView3.Rows.Get(5).Height = 40F;
            this.sheetView3.Rows.Get(6).Height = 40F;
            this.sheetView3.Rows.Get(7).Height = 40F;
            this.sheetView3.Rows.Get(8).Height = 40F;
            this.sheetView3.Rows.Get(9).Height = 40F;
            this.sheetView3.Rows.Get(10).Height = 40F;
            this.sheetView3.Rows.Get(11).Height = 40F;
            this.sheetView3.Rows.Get(12).Height = 40F;
            this.sheetView3.Rows.Get(13).Height = 40F;
            this.sheetView3.Rows.Get(14).Height = 40F;
            this.sheetView3.Rows.Get(15).Height = 40F;
            this.sheetView3.Rows.Get(16).Height = 40F;
            this.sheetView3.Rows.Get(17).Height = 40F;
            this.sheetView3.Rows.Get(18).Height = 40F;
            this.sheetView3.Rows.Get(19).Height = 40F;
            this.sheetView3.Rows.Get(20).Height = 40F;
            this.sheetView3.Rows.Get(21).Height = 40F;
            this.sheetView3.Rows.Get(22).Height = 40F;
            this.sheetView3.Rows.Get(23).Height = 40F;
            this.sheetView3.Rows.Get(24).Height = 40F;
            this.sheetView3.Rows.Get(25).Height = 40F;
            this.sheetView3.Rows.Get(26).Height = 40F;
            this.sheetView3.Rows.Get(27).Height = 40F;
            this.sheetView3.Rows.Get(28).Height = 40F;
            this.sheetView3.Rows.Get(29).Height = 40F;
            this.sheetView3.Rows.Get(30).Height = 40F;
            this.sheetView3.Rows.Get(31).Height = 40F;
            this.sheetView3.Rows.Get(32).Height = 40F;
            this.sheetView3.Rows.Get(33).Height = 40F;
            this.sheetView3.Rows.Get(34).Height = 40F;
            this.sheetView3.Rows.Get(35).Height = 40F;
            this.sheetView3.Rows.Get(36).Height = 40F;
            this.sheetView3.Rows.Get(37).Height = 40F;
            this.sheetView3.Rows.Get(38).Height = 40F;
            this.sheetView3.Rows.Get(39).Height = 40F;
            this.sheetView3.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.fpSpread5);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(617, 350);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "标点符号";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // fpSpread5
            // 
            this.fpSpread5.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread5.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread5.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread5.Location = new System.Drawing.Point(0, 0);
            this.fpSpread5.Name = "fpSpread5";
            this.fpSpread5.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread5.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView4 });
            this.fpSpread5.Size = new System.Drawing.Size(617, 350);
            this.fpSpread5.TabIndex = 3;
            this.fpSpread5.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView4
            // 
            this.sheetView4.Reset();
            this.sheetView4.SheetName = "Sheet1";
            this.sheetView4.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView4.ColumnCount = 15;
            this.sheetView4.RowCount = 40;
            this.sheetView4.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView4.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView4.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView4.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView4.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView4.ColumnHeader.Visible = false;
            this.sheetView4.Columns.Get(0).Width = 40F;
            this.sheetView4.Columns.Get(1).Width = 40F;
            this.sheetView4.Columns.Get(2).Width = 40F;
            this.sheetView4.Columns.Get(3).Width = 40F;
            this.sheetView4.Columns.Get(4).Width = 40F;
            this.sheetView4.Columns.Get(5).Width = 40F;
            this.sheetView4.Columns.Get(6).Width = 40F;
            this.sheetView4.Columns.Get(7).Width = 40F;
            this.sheetView4.Columns.Get(8).Width = 40F;
            this.sheetView4.Columns.Get(9).Width = 40F;
            this.sheetView4.Columns.Get(10).Width = 40F;
            this.sheetView4.Columns.Get(11).Width = 40F;
            this.sheetView4.Columns.Get(12).Width = 40F;
            this.sheetView4.Columns.Get(13).Width = 40F;
            this.sheetView4.Columns.Get(14).Width = 40F;
            this.sheetView4.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView4.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView4.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView4.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView4.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView4.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView4.RestrictColumns = true;
            this.sheetView4.RestrictRows = true;
            this.sheetView4.RowHeader.Columns.Default.Resizable = false;
            this.sheetView4.RowHeader.Visible = false;
            this.sheetView4.Rows.Get(0).Height = 40F;
            this.sheetView4.Rows.Get(1).Height = 40F;
            this.sheetView4.Rows.Get(2).Height = 40F;
            this.sheetView4.Rows.Get(3).Height = 40F;
            this.sheetView4.Rows.Get(4).Height = 40F;
            this.sheetView4.Rows.Get(5).Height = 40F;
            this.sheetView4.Rows.Get(6).Height = 40F;
            this.sheetView4.Rows.Get(7).Height = 40F;
            this.sheetView4.Rows.Get(8).Height = 40F;
            this.sheetView4.Rows.Get(9).Height = 40F;
            this.sheetView4.Rows.Get(10).Height = 40F;
            this.sheetView4.Rows.Get(11).Height = 40F;
            this.sheetView4.Rows.Get(12).Height = 40F;
            this.sheetView4.Rows.Get(13).Height = 40F;
            this.sheetView4.Rows.Get(14).Height = 40F;
            this.sheetView4.Rows.Get(15).Height = 40F;
            this.sheetView4.Rows.Get(16).Height = 40F;
            this.sheetView4.Rows.Get(17).Height = 40F;
            this.sheetView4.Rows.Get(18).Height = 40F;
            this.sheetView4.Rows.Get(19).Height = 40F;
            this.sheetView4.Rows.Get(20).Height = 40F;
            this.sheetView4.Rows.Get(21).Height = 40F;
            this.sheetView4.Rows.Get(22).Height = 40F;
            this.sheetView4.Rows.Get(23).Height = 40F;
            this.sheetView4.Rows.Get(24).Height = 40F;
            this.sheetView4.Rows.Get(25).Height = 40F;
            this.sheetView4.Rows.Get(26).Height = 40F;
            this.sheetView4.Rows.Get(27).Height = 40F;
            this.sheetView4.Rows.Get(28).Height = 40F;
            this.sheetView4.Rows.Get(29).Height = 40F;
            this.sheetView4.Rows.Get(30).Height = 40F;
            this.sheetView4.Rows.Get(31).Height = 40F;
            this.sheetView4.Rows.Get(32).Height = 40F;
            this.sheetView4.Rows.Get(33).Height = 40F;
            this.sheetView4.Rows.Get(34).Height = 40F;
            this.sheetView4.Rows.Get(35).Height = 40F;
            this.sheetView4.Rows.Get(36).Height = 40F;
            this.sheetView4.Rows.Get(37).Height = 40F;
            this.sheetView4.Rows.Get(38).Height = 40F;
            this.sheetView4.Rows.Get(39).Height = 40F;
            this.sheetView4.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.fpSpread6);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(617, 350);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "特殊符号";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // fpSpread6
            // 
            this.fpSpread6.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread6.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread6.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread6.Location = new System.Drawing.Point(0, 0);
            this.fpSpread6.Name = "fpSpread6";
            this.fpSpread6.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread6.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView5 });
            this.fpSpread6.Size = new System.Drawing.Size(617, 350);
            this.fpSpread6.TabIndex = 3;
            this.fpSpread6.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView5
            // 
            this.sheetView5.Reset();
            this.sheetView5.SheetName = "Sheet1";
            this.sheetView5.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView5.ColumnCount = 15;
            this.sheetView5.RowCount = 40;
            this.sheetView5.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView5.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView5.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView5.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView5.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView5.ColumnHeader.Visible = false;
            this.sheetView5.Columns.Get(0).Width = 40F;
            this.sheetView5.Columns.Get(1).Width = 40F;
            this.sheetView5.Columns.Get(2).Width = 40F;
            this.sheetView5.Columns.Get(3).Width = 40F;
            this.sheetView5.Columns.Get(4).Width = 40F;
            this.sheetView5.Columns.Get(5).Width = 40F;
            this.sheetView5.Columns.Get(6).Width = 40F;
            this.sheetView5.Columns.Get(7).Width = 40F;
            this.sheetView5.Columns.Get(8).Width = 40F;
            this.sheetView5.Columns.Get(9).Width = 40F;
            this.sheetView5.Columns.Get(10).Width = 40F;
            this.sheetView5.Columns.Get(11).Width = 40F;
            this.sheetView5.Columns.Get(12).Width = 40F;
            this.sheetView5.Columns.Get(13).Width = 40F;
            this.sheetView5.Columns.Get(14).Width = 40F;
            this.sheetView5.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView5.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView5.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView5.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView5.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView5.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView5.RestrictColumns = true;
            this.sheetView5.RestrictRows = true;
            this.sheetView5.RowHeader.Columns.Default.Resizable = false;
            this.sheetView5.RowHeader.Visible = false;
            this.sheetView5.Rows.Get(0).Height = 40F;
            this.sheetView5.Rows.Get(1).Height = 40F;
            this.sheetView5.Rows.Get(2).Height = 40F;
            this.sheetView5.Rows.Get(3).Height = 40F;
            this.sheetView5.Rows.Get(4).Height = 40F;
            this.sheetView5.Rows.Get(5).Height = 40F;
            this.sheetView5.Rows.Get(6).Height = 40F;
            this.sheetView5.Rows.Get(7).Height = 40F;
            this.sheetView5.Rows.Get(8).Height = 40F;
            this.sheetView5.Rows.Get(9).Height = 40F;
            this.sheetView5.Rows.Get(10).Height = 40F;
            this.sheetView5.Rows.Get(11).Height = 40F;
            this.sheetView5.Rows.Get(12).Height = 40F;
            this.sheetView5.Rows.Get(13).Height = 40F;
            this.sheetView5.Rows.Get(14).Height = 40F;
            this.sheetView5.Rows.Get(15).Height = 40F;
            this.sheetView5.Rows.Get(16).Height = 40F;
            this.sheetView5.Rows.Get(17).Height = 40F;
            this.sheetView5.Rows.Get(18).Height = 40F;
            this.sheetView5.Rows.Get(19).Height = 40F;
            this.sheetView5.Rows.Get(20).Height = 40F;
            this.sheetView5.Rows.Get(21).Height = 40F;
            this.sheetView5.Rows.Get(22).Height = 40F;
            this.sheetView5.Rows.Get(23).Height = 40F;
            this.sheetView5.Rows.Get(24).Height = 40F;
            this.sheetView5.Rows.Get(25).Height = 40F;
            this.sheetView5.Rows.Get(26).Height = 40F;
            this.sheetView5.Rows.Get(27).Height = 40F;
            this.sheetView5.Rows.Get(28).Height = 40F;
            this.sheetView5.Rows.Get(29).Height = 40F;
            this.sheetView5.Rows.Get(30).Height = 40F;
            this.sheetView5.Rows.Get(31).Height = 40F;
            this.sheetView5.Rows.Get(32).Height = 40F;
            this.sheetView5.Rows.Get(33).Height = 40F;
            this.sheetView5.Rows.Get(34).Height = 40F;
            this.sheetView5.Rows.Get(35).Height = 40F;
            this.sheetView5.Rows.Get(36).Height = 40F;
            this.sheetView5.Rows.Get(37).Height = 40F;
            this.sheetView5.Rows.Get(38).Height = 40F;
            this.sheetView5.Rows.Get(39).Height = 40F;
            this.sheetView5.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.fpSpread7);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(617, 350);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "拼音符号";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // fpSpread7
            // 
            this.fpSpread7.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread7.Font = new System.Drawing.Font("宋体", 25F);
            this.fpSpread7.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread7.Location = new System.Drawing.Point(0, 0);
            this.fpSpread7.Name = "fpSpread7";
            this.fpSpread7.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread7.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheetView6 });
            this.fpSpread7.Size = new System.Drawing.Size(617, 350);
            this.fpSpread7.TabIndex = 3;
            this.fpSpread7.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheetView6
            // 
            this.sheetView6.Reset();
            this.sheetView6.SheetName = "Sheet1";
            this.sheetView6.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetView6.ColumnCount = 15;
            this.sheetView6.RowCount = 40;
            this.sheetView6.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView6.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView6.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView6.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.sheetView6.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView6.ColumnHeader.Visible = false;
            this.sheetView6.Columns.Get(0).Width = 40F;
            this.sheetView6.Columns.Get(1).Width = 40F;
            this.sheetView6.Columns.Get(2).Width = 40F;
            this.sheetView6.Columns.Get(3).Width = 40F;
            this.sheetView6.Columns.Get(4).Width = 40F;
            this.sheetView6.Columns.Get(5).Width = 40F;
            this.sheetView6.Columns.Get(6).Width = 40F;
            this.sheetView6.Columns.Get(7).Width = 40F;
            this.sheetView6.Columns.Get(8).Width = 40F;
            this.sheetView6.Columns.Get(9).Width = 40F;
            this.sheetView6.Columns.Get(10).Width = 40F;
            this.sheetView6.Columns.Get(11).Width = 40F;
            this.sheetView6.Columns.Get(12).Width = 40F;
            this.sheetView6.Columns.Get(13).Width = 40F;
            this.sheetView6.Columns.Get(14).Width = 40F;
            this.sheetView6.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.sheetView6.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.sheetView6.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sheetView6.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sheetView6.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sheetView6.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.sheetView6.RestrictColumns = true;
            this.sheetView6.RestrictRows = true;
            this.sheetView6.RowHeader.Columns.Default.Resizable = false;
            this.sheetView6.RowHeader.Visible = false;
            this.sheetView6.Rows.Get(0).Height = 40F;
            this.sheetView6.Rows.Get(1).Height = 40F;
            this.sheetView6.Rows.Get(2).Height = 40F;
            this.sheetView6.Rows.Get(3).Height = 40F;
            this.sheetView6.Rows.Get(4).Height = 40F;
            this.sheetView6.Rows.Get(5).Height = 40F;
            this.sheetView6.Rows.Get(6).Height = 40F;
            this.sheetView6.Rows.Get(7).Height = 40F;
            this.sheetView6.Rows.Get(8).Height = 40F;
            this.sheetView6.Rows.Get(9).Height = 40F;
            this.sheetView6.Rows.Get(10).Height = 40F;
            this.sheetView6.Rows.Get(11).Height = 40F;
            this.sheetView6.Rows.Get(12).Height = 40F;
            this.sheetView6.Rows.Get(13).Height = 40F;
            this.sheetView6.Rows.Get(14).Height = 40F;
            this.sheetView6.Rows.Get(15).Height = 40F;
            this.sheetView6.Rows.Get(16).Height = 40F;
            this.sheetView6.Rows.Get(17).Height = 40F;
            this.sheetView6.Rows.Get(18).Height = 40F;
            this.sheetView6.Rows.Get(19).Height = 40F;
            this.sheetView6.Rows.Get(20).Height = 40F;
            this.sheetView6.Rows.Get(21).Height = 40F;
            this.sheetView6.Rows.Get(22).Height = 40F;
            this.sheetView6.Rows.Get(23).Height = 40F;
            this.sheetView6.Rows.Get(24).Height = 40F;
            this.sheetView6.Rows.Get(25).Height = 40F;
            this.sheetView6.Rows.Get(26).Height = 40F;
            this.sheetView6.Rows.Get(27).Height = 40F;
            this.sheetView6.Rows.Get(28).Height = 40F;
            this.sheetView6.Rows.Get(29).Height = 40F;
            this.sheetView6.Rows.Get(30).Height = 40F;
            this.sheetView6.Rows.Get(31).Height = 40F;
            this.sheetView6.Rows.Get(32).Height = 40F;
            this.sheetView6.Rows.Get(33).Height = 40F;
            this.sheetView6.Rows.Get(34).Height = 40F;
            this.sheetView6.Rows.Get(35).Height = 40F;
            this.sheetView6.Rows.Get(36).Height = 40F;
            this.sheetView6.Rows.Get(37).Height = 40F;
            this.sheetView6.Rows.Get(38).Height = 40F;
            this.sheetView6.Rows.Get(39).Height = 40F;
            this.sheetView6.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // labelView
            // 
            this.labelView.BackColor = System.Drawing.Color.White;
            this.labelView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelView.CausesValidation = false;
            this.labelView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelView.Font = new System.Drawing.Font("宋体", 80F);
            this.labelView.Location = new System.Drawing.Point(630, 26);
            this.labelView.Name = "labelView";
            this.labelView.Size = new System.Drawing.Size(123, 123);
            this.labelView.TabIndex = 2;
            this.labelView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.btnSetupFont);
            this.panelCenter.Controls.Add(this.btnClose);
            this.panelCenter.Controls.Add(this.btnOK);
            this.panelCenter.Controls.Add(this.labelView);
            this.panelCenter.Controls.Add(this.tabControl1);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(3, 25);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(757, 382);
            this.panelCenter.TabIndex = 25;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.SteelBlue;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(630, 334);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(123, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(630, 292);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(123, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelText
            // 
            this.labelText.BackColor = System.Drawing.Color.SteelBlue;
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.ForeColor = System.Drawing.Color.White;
            this.labelText.Location = new System.Drawing.Point(0, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(735, 22);
            this.labelText.TabIndex = 16;
            this.labelText.Text = "添加特殊字符";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DraggingForm_MouseDown);
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.labelText);
            this.PanelTop.Controls.Add(this.labelClose);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(3, 3);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(757, 22);
            this.PanelTop.TabIndex = 26;
            // 
            // labelClose
            // 
            this.labelClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelClose.Font = new System.Drawing.Font("Webdings", 12F);
            this.labelClose.ForeColor = System.Drawing.Color.White;
            this.labelClose.Location = new System.Drawing.Point(735, 0);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(22, 22);
            this.labelClose.TabIndex = 17;
            this.labelClose.Text = "r";
            this.labelClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelClose.Click += new System.EventHandler(this.labelClose_Click);
            this.labelClose.MouseEnter += new System.EventHandler(this.labelClose_MouseEnter);
            this.labelClose.MouseLeave += new System.EventHandler(this.labelClose_MouseLeave);
            // 
            // btnSetupFont
            // 
            this.btnSetupFont.FlatAppearance.BorderSize = 0;
            this.btnSetupFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetupFont.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSetupFont.Location = new System.Drawing.Point(630, 153);
            this.btnSetupFont.Name = "btnSetupFont";
            this.btnSetupFont.Size = new System.Drawing.Size(123, 23);
            this.btnSetupFont.TabIndex = 19;
            this.btnSetupFont.Text = "安装字体";
            this.btnSetupFont.UseVisualStyleBackColor = true;
            this.btnSetupFont.Click += new System.EventHandler(this.btnSetupFont_Click);
            // 
            // frmAddChars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(763, 410);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(enhancedColumnHeaderRenderer1);
            this.Controls.Add(enhancedRowHeaderRenderer1);
            this.Controls.Add(this.PanelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddChars";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插入特殊字符";
            this.Load += new System.EventHandler(this.frmAddChars_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView2)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView3)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView4)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView5)).EndInit();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView6)).EndInit();
            this.panelCenter.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
