/*
 * Hosts a Spread grid that opens templates, user tables and checkout tables from streams, fills
 * bound cells with engineering data and numbers, and writes edited grids back to the database. The
 * open methods share one sequence. SaveSpreadData first stores whatever the grid currently holds.
 * Then the new stream is loaded, SpreadGrid.Tag is set to the owning object (UserTableInfo,
 * Checkout, or null for views that must not be written back), and m_TempletTable and m_PrintInfo
 * are refreshed. SaveSpreadData later reads that Tag to decide where the serialized, compressed
 * grid goes. Context-menu handlers edit cells, and assigning TableNO routes later Change events to
 * a helper object chosen by table number.
 */
using FarPoint.CalcEngine;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Design;
using FarPoint.Win.Spread.Model;
using JRControls;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Convert = System.Convert;

namespace ZenviLio.Pritatra.Business
{
	/// <summary>
	/// The control keeps a single SpreadGrid instance for its whole life and swaps its content
	/// through the open methods. Its constructor needs the library, local and data database
	/// handles, and it queries the local one at once.
	/// </summary>
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    /// <summary>
    /// Excel格式Grid表格类
    /// </summary>
	public class ucExcelGrid : UserControl
	{
        /// <summary>
        /// Win32 call used after a screenshot capture to bring the owning form's parent window back
        /// to the front.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        
        #region 数据库表格绑定
        /// <summary>
        /// Auto-numbering runs only when the engineer settings enable it and the table is not an
        /// addendum. Even then it covers only library IDs "15" and "11". Engineer info is bound on
        /// every sheet in all cases. Any exception is logged and not rethrown, so a sheet can be
        /// left partly filled.
        /// </summary>
        public void ApplyBindInfo(TempletTable templet, string Number, EngineerInfo EnginInfo, bool IsAddendum)
        {
            try
            {
                if (EnginInfo.EngineerSet.AutoNumber && !IsAddendum)
                {
                    // These are the only two library IDs whose number cells SetBindNumber knows
                    // how to locate.
                    if (templet.LibraryID == "15" || templet.LibraryID == "11")
                        SetBindNumber(fpSpread.Sheets, Number, templet.LibraryID);
                }

                foreach (SheetView sheet in fpSpread.Sheets)
                {
                    SetBindEngineerInfo(sheet, EnginInfo);
                }
            }
            catch (System.Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Cells are looked up by key strings in the same "prefix,code" form that the double-click
        /// handler splits from cell tags. A lookup that finds no cell is skipped, and a found cell
        /// also has its background reset to white. For library "15" the number must have at least
        /// three characters or Substring throws. For example, "012" puts "0", "1" and "2" into the
        /// three cells.
        /// </summary>
        public void SetBindNumber(SheetViewCollection sheets, string Number, string LibraryID)
        {
            Cell cell;
            foreach (SheetView sheet in sheets)
            {
                if (LibraryID == "11")
                {
                    // Library "11" keeps the whole number in one cell.
                    cell = sheet.Cells["2,Number-GDAQ"];
                    if (cell != null)
                    {
                        cell.Text = Number;
                        cell.BackColor = Color.White;
                    }
                }
                else if (LibraryID == "15")
                {
                    // Library "15" spreads the first three characters of the number across three
                    // cells, one character each.
                    cell = sheet.Cells["3,Number-GD-1"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(0, 1);
                        cell.BackColor = Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-2"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(1, 1);
                        cell.BackColor = Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-3"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(2, 1);
                        cell.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without touching the grid when the stream is null. Exceptions from OpenXml
        /// are not caught here and reach the caller.
        /// </summary>
        public bool Open(FpSpread spread, Stream stream)
        {
            if (stream == null)
            {
                return false;
            }

            bool ret = OpenXml(spread, stream);

            // Site is only set when the grid is hosted by a designer. In that case the change
            // service is told that the component changed, so the designer sees the newly loaded
            // content.
            if (spread.Site != null)
            {
                // notify component changed
                IComponentChangeService changeService = (IComponentChangeService)spread.Site.GetService(typeof(IComponentChangeService));
                if (changeService != null)
                {
                    changeService.OnComponentChanged(spread, null, null, null);
                }
            }

            return ret;
        }

        /// <summary>
        /// Loads the whole stream as XML and deserializes the first top-level "Spread" element into
        /// the grid through ISerializeSupport. It returns the deserializer's result, or false when
        /// there is no such element.
        /// </summary>
        public bool OpenXml(FpSpread spread, Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops the XML loader from fetching external DTDs or entities
            // referenced by the document.
            doc.XmlResolver = null;
            Cursor oldCursor = Cursor.Current;

            if (oldCursor != Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            doc.Load(stream);
            // The first child can be an XML declaration or a comment, so the loop walks the
            // top-level siblings until it finds the element named "Spread".
            XmlNode node = doc.FirstChild;
            while (node != null && !node.Name.Equals("Spread"))
            {
                node = node.NextSibling;
            }
            if (node == null)
            {
                return false;
            }
            bool result = false;
            try
            {
                result = ((FarPoint.Win.ISerializeSupport)spread).Deserialize(new XmlNodeReader(node));
            }
            catch (Exception ex)
            {
                // Errors raised through reflection come wrapped in TargetInvocationException. The
                // loop unwraps nested wrappers so the caller receives the innermost exception, and
                // the cursor is restored before it is thrown.
                while (ex is TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                Cursor.Current = oldCursor;
                throw ex;
            }

            Cursor.Current = oldCursor;
            return result;


        }
        #endregion

        #region 属性
        /// <summary>
        /// 在图库视图中图片的序号，IImageListManager接口的ImageList里的索引。
        /// </summary>
        private int m_ImageIndex = -1;
        /// <summary>
        /// menuExcelGrid_Opening reads this value to decide whether the context menu may open. It
        /// defaults to -1, which is outside every listed value, so the menu opens.
        /// </summary>
        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set { m_ImageIndex = value; }
        }
        /// <summary>
        /// Returns the inner grid itself rather than a copy, so callers and this control act on the
        /// same sheets and Tag.
        /// </summary>
        public FpSpread fpSpread
        {
            get { return SpreadGrid; }
        }
        public ContextMenuStrip fpSpreadContextMenuStrip
        {
            get { return menuExcelGrid; }
        }
        /// <summary>
        /// Can only be set from outside. The double-click handler reads its SelectedNode, so a node
        /// must be selected before a read-only sheet is double-clicked.
        /// </summary>
        public TreeView TreeViewCatalogue { private get; set; }

        public string LibraryID
        {
            get { return m_LibraryID; }
            set { m_LibraryID = value; }
        }
        #endregion

        /// <summary>
        /// Raised when a read-only sheet is double-clicked, with SpreadGrid as sender. Number is
        /// the selected node's child count plus one in three digits. For example, four children
        /// give "005".
        /// </summary>
        public event EventHandler<NewTableEventArgs> CreateTable;

        /// <summary>
        /// Supplies SaveAsETCDefaultPath to Export and the image insert handler, so it must be set
        /// before either runs.
        /// </summary>
        public LocalSystemSet SystemSet { get; set; }

        /// <summary>
        /// Passed to the hidden fpSpreadForm that InputTemplet uses to load an imported file.
        /// </summary>
        public UserRightType UserRight { get; set; } = default(UserRightType);

        /// <summary>
        /// Template of the current content, replaced by each open method and handed out by
        /// GetTempletTable.
        /// </summary>
        private TempletTable m_TempletTable;
        private string m_LibraryID;
        private EngineerInfo m_EnginInfo;
        /// <summary>
        /// Print settings of the current content, replaced alongside m_TempletTable whenever a
        /// table is opened.
        /// </summary>
        private PrintInfo m_PrintInfo;
        private List<SystemInfo> listSystemInfo = new List<SystemInfo>();
        private List<CommonInfo> listCommonInfo = new List<CommonInfo>();
        /// <summary>
        /// Last mouse position over the grid, in grid client coordinates, used to place the date
        /// picker near the pointer.
        /// </summary>
        private Point m_MousePoint = new Point();
        /// <summary>
        /// Library database, used to resolve templates and print info for opened tables.
        /// </summary>
        private IDataBase m_IDBLibrfile;
        /// <summary>
        /// Local database, read by the constructor and the selection dialogs and written by the
        /// save-to-example handler.
        /// </summary>
        private IDataBase m_IDBLocalfile;
        /// <summary>
        /// Data database, passed to print-info lookups and the signature dialog.
        /// </summary>
        private IDataBase m_IDBDatafile;
        /// <summary>
        /// These four flags start false, so headers and grid lines stay hidden until a Refesh*
        /// method copies a visible state from the first sheet. RefeshGridLineRowColumnHeader pushes
        /// them onto every sheet after a table is opened.
        /// </summary>
        private bool m_ShowHorizontalGridLine;
        private bool m_ShowColumnHeader;
        private bool m_ShowRowHeader;
        private bool m_ShowVerticalGridLine;
        /// <summary>
        /// Backing field for TableNO. Only the property setter should write it, because that setter
        /// also rebuilds the per-table helper.
        /// </summary>
        private string m_TableNO = string.Empty;


        #region 构造函数
        /// <summary>
        /// Database handles are stored before LoadCommonSystemInfo runs, because that call queries
        /// the local database straight away. A null IDBLocal therefore fails construction.
        /// </summary>
        public ucExcelGrid(EngineerInfo EnginInfo,IDataBase IDBLibr, IDataBase IDBLocal, IDataBase IDBData)
        {
            InitializeComponent();
            // Double buffering, with painting done only in WM_PAINT, lets the control redraw on
            // resize without flicker.
            SetStyle(ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_EnginInfo = EnginInfo;
            m_IDBLibrfile = IDBLibr;
            m_IDBLocalfile = IDBLocal;
            m_IDBDatafile = IDBData;
            // Attaches the menu so the same ContextMenuStrip exposed by fpSpreadContextMenuStrip
            // appears on right-click in the grid.
            SpreadGrid.ContextMenuStrip  = menuExcelGrid;
            SpreadGrid.StatusBarVisible = false;
            // 加载系统信息
            LoadCommonSystemInfo();
        } 
        #endregion

        #region 数据操作
        /// <summary>
        /// 用于撤销上一步操作
        /// </summary>
        public void Undo()
        {
            // Does nothing when the grid's undo stack is empty. Redo below follows the same rule.
            if (this.SpreadGrid.UndoManager.CanUndo)
                this.SpreadGrid.UndoManager.Undo();
        }

        /// <summary>
        /// 取消撤销上一步操作
        /// </summary>
        public void Redo()
        {
            if (this.SpreadGrid.UndoManager.CanRedo)
                this.SpreadGrid.UndoManager.Redo();
        }

        /// <summary>
        /// In read-only mode a double-click does not edit. It asks the owner, through CreateTable,
        /// to create a new table under the selected catalogue node. Otherwise the clicked cell's
        /// Tag picks the action. The bind type comes from the text before the first comma, and the
        /// rest is passed on as a filter.
        /// </summary>
        private void SpreadGrid_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (SpreadGrid.ActiveSheet.OperationMode == OperationMode.ReadOnly)
            {
                if (this.CreateTable != null)
                    this.CreateTable(SpreadGrid, new NewTableEventArgs()
                    {
                        TableText = Function.GetNewTableName2(TreeViewCatalogue.SelectedNode, TreeViewCatalogue.SelectedNode.Text),
                        Number = (TreeViewCatalogue.SelectedNode.Nodes.Count + 1).ToString("d3")
                    });
                return;
            }
            // The cell is taken from the active sheet of the view that raised the event, at the
            // clicked row and column.
            Cell c = e.View.Sheets[e.View.ActiveSheetIndex].Cells[e.Row, e.Column];
            // Cells without a tag are plain cells and get no picker.
            if (c.Tag == null) return;
            string tag = c.Tag.ToString();
            CellBindType ct = Function.GetCellBindType(tag);
            string strTag = Function.GetAfterFirstCharString(tag, ",");
            if (ct == CellBindType.fpTempConstructing)
            {
                frmSelectCSInfo frm = new frmSelectCSInfo(Infotype.Construction, m_IDBLocalfile,strTag);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // Edit mode is switched on only for the write and then set back to the state
                    // it had before.
                    bool bShow = SpreadGrid.EditMode;
                    SpreadGrid.EditMode = true;
                    SpreadGrid.ActiveSheet.ActiveCell.Value = frm.SelectedText;
                    // A white background replaces the template's fill once a value has been
                    // chosen.
                    SpreadGrid.ActiveSheet.ActiveCell.BackColor = Color.White;
                    SpreadGrid.EditMode = bShow;
                }

            }
            else if (ct == CellBindType.fpTempSupervision)
            {
                frmSelectCSInfo frm = new frmSelectCSInfo(Infotype.Supervision, m_IDBLocalfile, strTag);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    bool bShow = SpreadGrid.EditMode;
                    SpreadGrid.EditMode = true;
                    SpreadGrid.ActiveSheet.ActiveCell.Value = frm.SelectedText;
                    SpreadGrid.ActiveSheet.ActiveCell.BackColor = Color.White;
                    SpreadGrid.EditMode = bShow;
                }
            }
            else if (ct == CellBindType.fpTempDate)
            {
                    // Spaces are removed before parsing, so dates typed with spaces between their
                    // parts can still be parsed.
                    string value = c.Text;
                    string strDate = value.Replace(" ", string.Empty);

                    DateTime d;

                    bool trueDate = DateTime.TryParse(strDate, out d);
                    {
                        bool needShow = false;
                        // One picker form is reused. If it is already alive, needShow is set to
                        // true, which here means it is already on screen, so it is moved rather
                        // than shown again.
                        if (frmdatetime == null || frmdatetime.IsDisposed)
                        {
                            frmdatetime = new frmSelectDateTime();
                        }
                        else
                        {
                            needShow = true;
                        }

                        // Only a parseable cell value preselects a date. Otherwise the picker
                        // keeps its previous selection.
                        if (trueDate)
                        {
                            frmdatetime.SelectedDateTime = d.ToString("yyyy年MM月dd日");
                        }
                        Point pointMouseD = this.SpreadGrid.PointToScreen(m_MousePoint);
                        frmdatetime.Cell = c;
                        // The cell becomes a text cell so the formatted date string the picker
                        // writes is kept as typed.
                        if (!(frmdatetime.Cell.CellType is TextCellType))
                        {
                            frmdatetime.Cell.CellType = new TextCellType();
                        }
                        if (!needShow)
                        {
                            frmdatetime.Show(this);
                        }
                        // If the picker would cross the right edge of the primary screen, it is
                        // placed one and a half form widths from that edge. Otherwise it is
                        // centred on the mouse. For example, with a 1920 working width and a 300
                        // wide form, mouse X 1800 gives Left 1470, and mouse X 500 gives Left 350.
                        if (pointMouseD.X + frmdatetime.Width > Screen.PrimaryScreen.WorkingArea.Width)
                        {
                            frmdatetime.Left = Screen.PrimaryScreen.WorkingArea.Width - frmdatetime.Width - frmdatetime.Width / 2;
                        }
                        else
                        {
                            frmdatetime.Left = pointMouseD.X - frmdatetime.Width / 2;
                        }
                        // Top places the picker above the pointer by the form height plus the
                        // clicked row's height.
                        frmdatetime.Top = pointMouseD.Y - frmdatetime.Height - Convert.ToInt32(c.Row.Height);
                    }
            }
        }
        #endregion
        #region 打开表格模板
        /// <summary>
        /// Opens a library template for viewing. Nothing happens when the stream is null. The
        /// stream is rewound so it reads from the start. SaveSpreadData runs before the load, so
        /// the previous table is saved while Tag still points at it. Tag is then cleared so the
        /// template is never written back, and the read-only mode turns a double-click into a
        /// CreateTable request.
        /// </summary>
        public void OpenNormalTempletStream(TempletTable templetTable)
        {
            if (templetTable.Stream == null) return;
            if (templetTable.Stream.Position > 0)
                templetTable.Stream.Position = 0;
            m_TempletTable = templetTable;
            SaveSpreadData();
            if (templetTable.TableObjectFileType == TableObjectFileType.Spread)
            {
                this.SpreadGrid.Open(templetTable.Stream);
            }
            else if (templetTable.TableObjectFileType == TableObjectFileType.Excel)
            {
                this.SpreadGrid.OpenExcel(templetTable.Stream, FarPoint.Excel.ExcelOpenFlags.None);
            }
            SpreadGrid.Tag = null;
            m_PrintInfo = templetTable.SheetPrintInfo.GetPrintInfo();
            Function.SetSpreadOperationMode(SpreadGrid, OperationMode.ReadOnly);
            RefeshGridLineRowColumnHeader();
        }
        #endregion
        #region 打开表格
        /// <summary>
        /// Opens a user table for editing. It returns early when TableObject is null, and it saves
        /// the previous content first. Tag is set to the table so later SaveSpreadData calls write
        /// edits back to it. For libraries "15" and "11" the table number is read from the active
        /// sheet, and assigning TableNO immediately attaches the matching change helper.
        /// </summary>
        public void OpenNormalTableStream(UserTableInfo tableInfo)
        {
            if (tableInfo.TableObject == null) return;
            SaveSpreadData();
            if (tableInfo.Stream.Position != 0)
                tableInfo.Stream.Position = 0;
            if (tableInfo.TableObjectFileType == TableObjectFileType.Spread)
            {
                if (tableInfo.Stream.Position != 0)
                    tableInfo.Stream.Position = 0;
                this.SpreadGrid.Open(tableInfo.Stream);
                SpreadGrid.Tag = tableInfo;
            }
            else if (tableInfo.TableObjectFileType == TableObjectFileType.Excel)
            {
                this.SpreadGrid.OpenExcel(tableInfo.Stream, FarPoint.Excel.ExcelOpenFlags.None);
                SpreadGrid.Tag = tableInfo;
            }

            // Print info and template are resolved from the library database after the load, so
            // they describe the table now on screen.
            m_PrintInfo = tableInfo.GetTempletPrintInfo(m_IDBLibrfile, m_IDBDatafile);
            m_TempletTable = tableInfo.GetTempletTable(m_IDBLibrfile);
            if (m_LibraryID == "15")
            {
                TableNO = Function.GetTableNOCellText(SpreadGrid.ActiveSheet, "GD-");
            }
            else if (m_LibraryID == "11")
            {
                TableNO = Function.GetTableNOCellText(SpreadGrid.ActiveSheet, "GDAQ");
            }
            Function.SetSpreadOperationMode(SpreadGrid, OperationMode.Normal);
            RefeshGridLineRowColumnHeader();
        }
        #endregion
        #region 打开验收表格
        /// <summary>
        /// Opens a checkout template, renames its working sheet to "检验批", and may append a "报验表"
        /// sheet. The rename targets the active sheet when its name differs. When there is no
        /// active sheet, or it already has the name, the first sheet is renamed instead. The result
        /// is left untagged and only the active sheet becomes read-only. Any error is logged, not
        /// thrown.
        /// </summary>
        public void OpenCheckoutTempletStream(Stream templetFileStream, TempletTable templetTable
            , MemoryStream ReportCheckMemoryStream)
        {
            try
            {
                if (templetFileStream == null) return;
                m_TempletTable = templetTable;
                if (templetFileStream.Position != 0)
                    templetFileStream.Position = 0;
                SaveSpreadData();

                if (templetTable.TableObjectFileType == TableObjectFileType.Excel)
                {
                    SpreadGrid.OpenExcel(templetFileStream, FarPoint.Excel.ExcelOpenFlags.None);
                }
                else if (templetTable.TableObjectFileType == TableObjectFileType.Spread)
                {
                    SpreadGrid.Open(templetFileStream);
                }
                #region 修改Sheet名称 和日志
                try
                {
                    if (SpreadGrid.ActiveSheet != null && SpreadGrid.ActiveSheet.SheetName != "检验批")
                    {
                        SpreadGrid.ActiveSheet.SheetName = "检验批";
                    }
                    else if (SpreadGrid.Sheets.Count > 0)
                    {
                        SpreadGrid.Sheets[0].SheetName = "检验批";
                    }
                }
                catch (System.Exception ex)
                {
                    Log.GetInstance().Error(ex);
                }
                #endregion
                #region 自动创建报验表
                // The extra sheet is built only when the engineer settings ask for it and a stream
                // was supplied. It is rewound, loaded into a new SheetView and appended after the
                // existing sheets.
                if (m_EnginInfo.EngineerSet.AutoReportCheckTable && ReportCheckMemoryStream != null)
                {
                    SheetView reportCheckSheet = new SheetView("报验表");
                    reportCheckSheet.Tag = null;
                    ReportCheckMemoryStream.Position = 0;
                    reportCheckSheet.Open(ReportCheckMemoryStream);
                    SpreadGrid.Sheets.Insert(SpreadGrid.Sheets.Count, reportCheckSheet);
                }
                #endregion
                // Tags are cleared so SaveSpreadData treats the grid as unowned and does not write
                // the template back.
                SpreadGrid.ActiveSheet.Tag = null;
                m_PrintInfo = templetTable.SheetPrintInfo.GetPrintInfo();
                SpreadGrid.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                SpreadGrid.Tag = null;
                RefeshGridLineRowColumnHeader();
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Opens a saved checkout table for editing. If loading fails, the grid falls back to a
        /// blank sheet through OpenNewSheet and the method returns early, so none of the fields
        /// below are updated.
        /// </summary>
        public void OpenCheckoutTableStream(UserTableInfo userTable, string prevCellText)
        {
            SaveSpreadData();
            try
            {
                if (userTable.Stream.Position != 0)
                    userTable.Stream.Position = 0;
                if (userTable.TableObjectFileType == TableObjectFileType.Spread)
                {
                    this.SpreadGrid.Open(userTable.Stream);
                    SpreadGrid.Tag = userTable;
                }
                else
                {
                    this.SpreadGrid.OpenExcel(userTable.Stream, FarPoint.Excel.ExcelOpenFlags.None);
                    SpreadGrid.Tag = userTable;
                }
            }
            catch (System.Exception ex)
            {
                // The grid no longer holds the previous table, so nothing is saved over it.
                SpreadGrid.Tag = null;
                OpenNewSheet();
                Log.GetInstance().Error(ex);
                return;
            }
            // The first sheet always carries the "检验批" name after a successful load, whatever name
            // the stream held.
            if (SpreadGrid.Sheets[0].SheetName != "检验批")
                SpreadGrid.Sheets[0].SheetName = "检验批";
            SpreadGrid.Tag = userTable;
            m_PrintInfo = userTable.GetTempletPrintInfo(m_IDBLibrfile);
            m_TempletTable = userTable.GetTempletTable(m_IDBLibrfile);
            // BuildBase and CheckAcceptBase take the text of the cells that follow the "施工依据" and
            // "验收依据" labels. CheckoutNO is the number found next to the "GD-C5" marker.
            BuildBase = Function.GetCellTextByPrevCellText(SpreadGrid.Sheets, new string[] { "施工依据" });
            CheckAcceptBase = Function.GetCellTextByPrevCellText(SpreadGrid.Sheets, new string[] { "验收依据" });
            CheckoutNO = Function.GetTableNONumberCellText(SpreadGrid.Sheets, "GD-C5");
            // Every sheet, including an appended report sheet, becomes editable.
            SetfpSpreadOperationMode(OperationMode.Normal);
            RefeshGridLineRowColumnHeader();
        }

        /// <summary>
        /// Copies the four remembered display flags onto every sheet. Flat lines are shown when a
        /// flag is true, and no lines when it is false.
        /// </summary>
        private void RefeshGridLineRowColumnHeader()
        {
            foreach (SheetView sheet in this.SpreadGrid.Sheets)
            {
                sheet.RowHeaderVisible = m_ShowRowHeader;
                sheet.ColumnHeaderVisible = m_ShowColumnHeader;
                sheet.HorizontalGridLine = new GridLine(m_ShowHorizontalGridLine ? GridLineType.Flat : GridLineType.None);
                sheet.VerticalGridLine = new GridLine(m_ShowVerticalGridLine ? GridLineType.Flat : GridLineType.None);
            }
        }

        /// <summary>
        /// Does nothing when the grid has no sheets. Otherwise it records whether the first sheet
        /// currently shows flat horizontal lines, and the next opened table gets the same look. The
        /// three methods below follow the same pattern for the other flags.
        /// </summary>
        public void RefeshHorizontalGridLine()
        {
            if (this.SpreadGrid.Sheets.Count > 0)
                m_ShowHorizontalGridLine = this.SpreadGrid.Sheets[0].HorizontalGridLine.Type == GridLineType.Flat;
        }

        public void RefeshColumnHeaderVisible()
        {
            if (this.SpreadGrid.Sheets.Count > 0)
                m_ShowColumnHeader = this.SpreadGrid.Sheets[0].ColumnHeaderVisible;
        }

        public void RefeshRowHeaderVisible()
        {
            if (this.SpreadGrid.Sheets.Count > 0)
                m_ShowRowHeader = this.SpreadGrid.Sheets[0].RowHeaderVisible;
        }

        public void RefeshVerticalGridLine()
        {
            if (this.SpreadGrid.Sheets.Count > 0)
                m_ShowVerticalGridLine = this.SpreadGrid.Sheets[0].VerticalGridLine.Type == GridLineType.Flat;
        }

        #region 添加报验表
        /// <summary>
        /// Fills the "报验表" sheet from a stream, reusing that sheet if present or adding it
        /// otherwise, and makes it active. rTemplet is the part template text with "检验批质量验收记录"
        /// removed, and rTable joins the part table text and rTemplet with a space. The name is
        /// assigned again after Open so the fixed name is the one that remains.
        /// </summary>
        public void OpenCheckoutTable(Stream checkStream, string PartTempletText, string PartTableText
            , string Number, EngineerInfo EnginInfo)
        {
            string rTemplet = PartTempletText.Replace("检验批质量验收记录", "");
            string rSheet = "报验表";
            string rTable = string.Format("{0} {1}", PartTableText, rTemplet);

            SheetView checkTableSheet = SpreadGrid.Sheets.Find(rSheet);
            if (checkTableSheet == null)
            {
                checkTableSheet = new SheetView(rSheet);
                SpreadGrid.Sheets.Add(checkTableSheet);
            }

            SpreadGrid.ActiveSheet = checkTableSheet;

            checkTableSheet.SheetName = rSheet;
            checkTableSheet.Open(checkStream);
            checkTableSheet.SheetName = rSheet;
            Cell firstCell = null;
            // Walks row 0 one span at a time, with firstCell holding the start of the previous
            // span. The first non-empty cell after column 0 causes rTemplet to be written into
            // that previous span. For example, if columns 0-3 are merged and empty and column 4
            // has text, i jumps from 0 to 3, the loop moves it to 4, and cell 0 receives rTemplet.
            for (int i = 0; i < checkTableSheet.ColumnCount; i++)
            {
                if (checkTableSheet.Cells[0, i].Text.Trim() != string.Empty && i > 0)
                {
                    firstCell.Text = rTemplet;
                    break;
                }
                firstCell = checkTableSheet.Cells[0, i];
                i += firstCell.ColumnSpan - 1;

            }
            // Fixed positions in the report layout. The cell at row 5, column 2 takes the combined
            // table text, and the cell at row 8, column 15 is set to true.
            checkTableSheet.Cells[5, 2].Value = rTable; //报验表工程名称。
            checkTableSheet.Cells[8, 15].Value = true; //日期复选项
            // These number cells are written without null checks, so the report layout must
            // contain them and Number needs at least three characters.
            checkTableSheet.Cells["3,Number-GD-1"].Text = Number.Substring(0, 1);
            checkTableSheet.Cells["3,Number-GD-1"].BackColor = Color.White;
            checkTableSheet.Cells["3,Number-GD-2"].Text = Number.Substring(1, 1);
            checkTableSheet.Cells["3,Number-GD-2"].BackColor = Color.White;
            checkTableSheet.Cells["3,Number-GD-3"].Text = Number.Substring(2, 1);
            checkTableSheet.Cells["3,Number-GD-3"].BackColor = Color.White;

            SetBindEngineerInfo(checkTableSheet, EnginInfo);
        }

        /// <summary>
        /// Each engineer item goes to the cell keyed by "1," plus its class code, and the cell's
        /// background is reset to white. Codes with no matching cell are skipped, and if two items
        /// share a code the later one wins.
        /// </summary>
        public void SetBindEngineerInfo(SheetView sheet, EngineerInfo EnginInfo)
        {
            Cell cell;
            foreach (EnginnInfoItem item in EnginInfo.EnginnInfoItems)
            {
                cell = sheet.Cells["1," + item.ClassCode];
                if (cell != null)
                {
                    cell.Text = item.ClassValue;
                    cell.BackColor = Color.White;
                }
            }
        }
        #endregion
        /// <summary>
        /// Set by OpenCheckoutTableStream from the sheet content. They are not written back to the
        /// sheet.
        /// </summary>
        public string BuildBase { get; set; }
        public string CheckAcceptBase { get; set; }
        public string CheckoutNO { get; set; }
        /// <summary>
        /// Every assignment runs CheckTableNO, even when the value is unchanged, so assigning the
        /// same number again can still raise CreateTableNO and rebuild a helper.
        /// </summary>
        public string TableNO
        {
            get
            {
                return m_TableNO;
            }
            set
            {
                m_TableNO = value;
                CheckTableNO();
            }
        }
        #region 检查表格编号
        /// <summary>
        /// Raised on every TableNO assignment. The sender is the table number string, not this
        /// control.
        /// </summary>
        public event EventHandler CreateTableNO;
        private GD_C4_6320 m_GD_C4_6320;
        private GD_C1_331 m_GD_C1_331;
        private GD_C1_332 m_GD_C1_332;
        private GD_C1_333 m_GD_C1_333;
        /// <summary>
        /// The "GD-C4-6320" helper is rebuilt on each assignment. The three "GD-C1" helpers are
        /// created once and then reused. Each helper receives the SpreadGrid instance that is
        /// shared across tables.
        /// </summary>
        private void CheckTableNO()
        {
            if (CreateTableNO != null)
                CreateTableNO(TableNO, EventArgs.Empty);
            if (TableNO == "GD-C4-6320")
            {
                m_GD_C4_6320 = new GD_C4_6320(SpreadGrid);
            }
            else if (TableNO == "GD-C1-331")
            {
                if (m_GD_C1_331 == null)
                    m_GD_C1_331 = new GD_C1_331(SpreadGrid);
            }
            else if (TableNO == "GD-C1-332")
            {
                if (m_GD_C1_332 == null)
                    m_GD_C1_332 = new GD_C1_332(SpreadGrid);
            }
            else if (TableNO == "GD-C1-333")
            {
                if (m_GD_C1_333 == null)
                    m_GD_C1_333 = new GD_C1_333(SpreadGrid);
            }
        }
        /// <summary>
        /// Forwards every grid change to the helper for the current table number. Changes made
        /// while any other number is set are ignored.
        /// </summary>
        private void SpreadGrid_Change(object sender, ChangeEventArgs e)
        {
            if(TableNO == "GD-C4-6320")
            {
                m_GD_C4_6320.Change(e);
            }
            else if (TableNO == "GD-C1-331")
            {
                m_GD_C1_331.Change(e);
            }
            else if (TableNO == "GD-C1-332")
            {
                m_GD_C1_332.Change(e);
            }
            else if (TableNO == "GD-C1-333")
            {
                m_GD_C1_333.Change(e);
            }

        }
        #endregion
        /// <summary>
        /// Dragging starts enabled. SpreadGrid_EditModeOff changes it each time edit mode ends.
        /// </summary>
        private void ucExcelGrid_Load(object sender, EventArgs e)
        {
            

            SpreadGrid.AllowDragDrop = true;
        }

        private void timerOnline_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The calls must happen in this order: single chart, total chart, then sheet removal. The
        /// helper must already exist, which needs TableNO to have been set to "GD-C4-6320".
        /// </summary>
        public void BuildSubsideWatchRecord()
        {
            m_GD_C4_6320.ShowChartSingle();
            m_GD_C4_6320.ShowChartTotal();
            m_GD_C4_6320.RemoveSheet();
        }


        /// <summary>
        /// 将表格添加到模板内
        /// </summary>
        public TreeNode InputTemplet(TreeNode SelectedNode, IDataBase IDBDatafile, IDataBase IDBLibfile, string InitialDirectory)
        {
            // Imports an Excel or XML file chosen by the user as a new user input table under
            // SelectedNode, and returns its tree node. It returns null on cancel, when the
            // selected node's image index is 4 or 16, or when the database save fails.
            OpenFileDialog openFile = new OpenFileDialog();
            // 设置对话框属性
            openFile.Filter = "Excel 2007 工作簿(*.xlsx)|*.xlsx|Excel 97-2003 工作簿(*.xls)|*.xls|XML 电子表格(*.xml)|*.xml";
            openFile.FilterIndex = 1;
            openFile.Multiselect = false;
            openFile.InitialDirectory = InitialDirectory;

            if (openFile.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return null;
            else
            {
                fpSpreadForm SpreadGrid = new fpSpreadForm(UserRight);
                // The filter picked in the dialog decides the loader. Indexes 1 and 2 open the
                // file as Excel, and index 3 reads it as Spread XML.
                if (openFile.FilterIndex == 1)
                {
                    SpreadGrid.fpSpread1.OpenExcel(openFile.FileName);
                }
                else if (openFile.FilterIndex == 2)
                {
                    SpreadGrid.fpSpread1.OpenExcel(openFile.FileName);
                }
                else if (openFile.FilterIndex == 3)
                {
                    SpreadGrid.fpSpread1.Open(openFile.FileName);
                }
                if (SelectedNode.ImageIndex == 4 || SelectedNode.ImageIndex == 16)
                {
                    return null;
                }
                // The imported grid is normalized before it is stored, so stored tables share the
                // same grid-line and size conventions.
                Function.ClearGridLineAndSetRowColumnCount(SpreadGrid.fpSpread1);
                UserTableInfo userTable = new UserTableInfo(IDBDatafile);
                userTable.LibraryID = m_LibraryID;
                userTable.TempletTableID = Guid.NewGuid().ToString();
                // SelectedNode.Tag must be an IData, and SelectedNode.Parent must exist for the
                // SortID below.
                userTable.ParentNodeID = (SelectedNode.Tag as IData).GetNodeID();
                userTable.TableText = Path.GetFileNameWithoutExtension(openFile.FileName);
                userTable.TableObjectFileType = TableObjectFileType.Spread;

                // The grid is saved to a temporary Spread file, read back, and stored compressed.
                // Failure to delete the temporary file is ignored.
                string strTempPath = Function.GetTempFileName(TableObjectFileType.Spread, "");
                SpreadGrid.fpSpread1.Save(strTempPath, false);
                byte[] byteTemplet = Function.Compress(Function.File2ByteArray(strTempPath));
                try
                {
                    File.Delete(strTempPath);
                }
                catch { }
                userTable.TableObject = byteTemplet;
                userTable.ImageIndex = 20;
                // The new table sorts after all existing siblings of the selected node.
                userTable.SortID = SelectedNode.Parent.Nodes.Count;
                userTable.TableType = UserTableType.UserInputTable;

                TreeNode newNode = null;
                if (!userTable.Save())
                {
                    MessageBox.Show(this, "导入表格失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    byteTemplet = null;
                }
                else
                {
                    byteTemplet = null;

                    newNode = new TreeNode();
                    newNode.Text = userTable.TableText;
                    newNode.Tag = userTable;
                    newNode.ImageIndex = userTable.ImageIndex;
                    // The selected icon is the one right after the normal icon, so image index 20
                    // pairs with 21.
                    newNode.SelectedImageIndex = userTable.ImageIndex + 1;
                    newNode.Name = userTable.UserTableInfoID;
                }
                // The hidden loader form is disposed once its content has been copied into the
                // table object.
                SpreadGrid.Dispose();
                return newNode;
            }
        }

        public void Export(string defaultFilename)
        {
            Function.Export(SpreadGrid, SystemSet.SaveAsETCDefaultPath, defaultFilename);
        }

        /// <summary>
        /// Removes the active sheet and adds a blank one if that was the last, so the grid never
        /// ends up with zero sheets.
        /// </summary>
        public void Reset()
        {
            SpreadGrid.Sheets.Remove(SpreadGrid.ActiveSheet);
            if (SpreadGrid.Sheets.Count == 0)
            {
                SpreadGrid.Sheets.Add(new SheetView());
            }
        }

        public void Print()
        {
            SheetView sheet = SpreadGrid.ActiveSheet;
            SpreadGrid.PrintSheet(sheet);
        }

        public TempletTable GetTempletTable()
        {
            return m_TempletTable;
        }

        /// <summary>
        /// Applies one operation mode to every sheet, unlike setting ActiveSheet.OperationMode
        /// alone.
        /// </summary>
        public void SetfpSpreadOperationMode(OperationMode mode)
        {
            foreach (SheetView sheet in this.SpreadGrid.Sheets)
            {
                sheet.OperationMode = mode;
            }
        }

        /// <summary>
        /// Loads a checkout stream, names its sheet, writes the given cell texts and the
        /// three-digit number, and stores the result on the checkout as a compressed Spread object
        /// marked as stated. Tag is set to the checkout at the end, so later edits are saved
        /// through SaveSpreadData.
        /// </summary>
        public void OpenStreamTableSaveAll2DB(Stream stream, Checkout checkout, IList<CellContent> listContent, string SheetName, string Number)
        {
            SaveSpreadData();
            //取出Spread流
            if (checkout.Stream.Position != 0)
                checkout.Stream.Position = 0;
            // Clear current SpreadGrid
            SpreadGrid.Tag = null;
            SpreadGrid.Open(checkout.Stream);
            // Names longer than 31 characters are cut to 31, which is the sheet-name length limit
            // in Excel.
            if (SheetName.Length > 31)
            {
                SheetName = SheetName.Substring(0, 31);
            }
            SpreadGrid.ActiveSheet.SheetName = SheetName;
            SpreadGrid.ActiveSheet.LockBackColor = Function.ColorLockBack;
            // Each entry writes its text at its row and column index on the active sheet. Later
            // entries overwrite earlier ones at the same position.
            foreach (CellContent item in listContent)
            {
                SpreadGrid.ActiveSheet.SetText(item.RowIndex, item.ColumnIndex, item.CellText);
            }
            SetNumber(SpreadGrid.ActiveSheet, Number);
            string strTempPath = Function.GetTempFileName(TableObjectFileType.Spread, "");
            SpreadGrid.Save(strTempPath, false);
            checkout.TempletTableObject = Function.Compress(Function.File2ByteArray(strTempPath));
            checkout.TempletTableObjectFileType = TableObjectFileType.Spread;
            checkout.IsStated = true;
            m_TempletTable = checkout.GetTempletTable(m_IDBLibrfile);
            m_PrintInfo = checkout.GetPrintInfo(m_IDBLibrfile);
            bool isSave = checkout.UpdateTableObject();
            try
            {
                File.Delete(strTempPath);
            }
            catch { }
            SpreadGrid.Tag = checkout;
        }

        /// <summary>
        /// Any exception is swallowed, so the cells written before the failure keep their new text.
        /// For example, the number "12" fills the first two cells, and then Substring(2, 1) throws
        /// and the third cell stays unchanged. A missing cell also stops the fill at that point.
        /// </summary>
        private void SetNumber(SheetView sheet, string strNumber)
        {
            try
            {
                sheet.Cells["3,Number-GD-1"].Text = strNumber.Substring(0, 1);
                sheet.Cells["3,Number-GD-2"].Text = strNumber.Substring(1, 1);
                sheet.Cells["3,Number-GD-3"].Text = strNumber.Substring(2, 1);
            }
            catch
            { }
        }

        /// <summary>
        /// Loads a checkout's stream for display and makes the checkout the grid's owner. A
        /// non-Spread type is opened as Excel. Operation mode and header display are not changed
        /// here.
        /// </summary>
        public void OpenCheckoutStreamTable(Checkout checkout)
        {
            SaveSpreadData();
            //取出Spread流
            if (checkout.Stream.Position > 0)
            {
                checkout.Stream.Position = 0;
            }

            if (checkout.TempletTableObjectFileType == TableObjectFileType.Spread)
                this.SpreadGrid.Open(checkout.Stream);
            else
                this.SpreadGrid.OpenExcel(checkout.Stream, FarPoint.Excel.ExcelOpenFlags.None);

            m_PrintInfo = checkout.GetPrintInfo(m_IDBLibrfile);
            m_TempletTable = checkout.GetTempletTable(m_IDBLibrfile);
            SpreadGrid.Tag = checkout;
        }

        /// <summary>
        /// Opens a user template and tags the grid with it, so SaveSpreadData can write it back,
        /// while all sheets stay read-only. m_TempletTable is replaced only for dispatch templates.
        /// Otherwise it keeps the previously opened template.
        /// </summary>
        public void OpenUserTempletStream(UserTableInfo tableInfo)
        {
            if (tableInfo.TableObject == null) return;
            SaveSpreadData();
            if (tableInfo.Stream.Position != 0)
                tableInfo.Stream.Position = 0;
            if (tableInfo.TableObjectFileType == TableObjectFileType.Spread)
            {
                this.SpreadGrid.Open(tableInfo.Stream);
                SpreadGrid.Tag = tableInfo;
            }
            else if (tableInfo.TableObjectFileType == TableObjectFileType.Excel)
            {
                this.SpreadGrid.OpenExcel(tableInfo.Stream, FarPoint.Excel.ExcelOpenFlags.None);
                SpreadGrid.Tag = tableInfo;
            }
            m_PrintInfo = tableInfo.GetTempletPrintInfo(m_IDBLibrfile, m_IDBDatafile);
            if (tableInfo.TableType == UserTableType.DispatchTemple)
            {
                m_TempletTable = tableInfo.GetTempletTable(m_IDBLibrfile);
            }

            Function.SetSpreadOperationMode(SpreadGrid, OperationMode.ReadOnly);
           
        }

        /// <summary>
        /// Saves the current table, then replaces all sheets with one blank "第1页" sheet that has no
        /// owner and is read-only.
        /// </summary>
        public void OpenNewSheet()
        {
            SaveSpreadData();
            SpreadGrid.Sheets.Clear();
            SpreadGrid.Sheets.Add(new SheetView("第1页"));
            SpreadGrid.Tag = null;
            Function.SetSpreadOperationMode(SpreadGrid, OperationMode.ReadOnly);
        }

        #endregion
        /// <summary>
        /// Hides headers and grid lines on every sheet before a save, so stored files never carry
        /// them. The open methods reapply the remembered flags afterwards.
        /// </summary>
        private void CancelGridLineRowColumnHeader()
        {
            foreach (SheetView sheet in this.SpreadGrid.Sheets)
            {
                sheet.RowHeaderVisible = false;
                sheet.ColumnHeaderVisible = false;
                sheet.HorizontalGridLine = new GridLine(GridLineType.None);
                sheet.VerticalGridLine = new GridLine(GridLineType.None);
            }
        }
        /// <summary>
        /// Writes the grid back to the object in SpreadGrid.Tag. A UserTableInfo or a Checkout is
        /// saved, and any other Tag, or none, is left alone. When no sheet is active, a blank sheet
        /// is added instead and nothing is saved. The database receives compressed bytes, while the
        /// owner's Stream is replaced with the uncompressed in-memory save. Exceptions are logged.
        /// </summary>
        public void SaveSpreadData()
        {
            #region 首先处理当前表格，判断当前表格内容是否有修改，如果修改存储当前修改后的表格内容到数据库中
            if (this.SpreadGrid.ActiveSheet == null)
            {
                SheetView newSheet = new SheetView();
                this.SpreadGrid.Sheets.Add(newSheet);
                this.SpreadGrid.ActiveSheet = newSheet;
            }
            else
            {
                // A null Tag means the grid holds a template or a blank sheet, which must never be
                // written back.
                if (this.SpreadGrid.Tag == null) return;
                try
                {
                    //当前表格为模板表格
                    UserTableInfo userTableInfo = this.SpreadGrid.Tag as UserTableInfo;
                    if (userTableInfo == null)
                    {
                        Checkout checkout = this.SpreadGrid.Tag as Checkout;
                        if (checkout == null)
                            return;

                        CancelGridLineRowColumnHeader();

                        // Tag is cleared before the save and restored only when the database
                        // update succeeds. After a failed update the Tag stays null, so later
                        // saves skip this object.
                        Stream tempStream = new MemoryStream();

                        //清空数据
                        this.SpreadGrid.Tag = null;
                        foreach (SheetView sheet in this.SpreadGrid.Sheets)
                        {
                            sheet.Tag = null;
                        }

                        // Selecting the first sheet before the save makes the stored file open on
                        // that sheet.
                        this.SpreadGrid.ActiveSheetIndex = 0;
                        this.SpreadGrid.Save(tempStream, false);
                        tempStream.Position = 0;
                        // Checkout bytes are stored compressed, like the UserTableInfo branch
                        // below, because the Checkout reader decompresses them.
                        checkout.TempletTableObject = Function.Compress(Function.Stream2ByteArray(tempStream));
                        checkout.TempletTableObjectFileType = TableObjectFileType.Spread;
                        if (checkout.UpdateTableObject())
                        {
                            checkout.Stream = tempStream;
                            this.SpreadGrid.Tag = checkout;
                        }
                    }
                    else
                    {
                        // Same sequence as the Checkout branch, but UpdateTableObject receives the
                        // bytes and file type directly.
                        CancelGridLineRowColumnHeader();

                        MemoryStream tempStream = new MemoryStream();

                        //清空数据
                        this.SpreadGrid.Tag = null;

                        foreach (SheetView sheet in this.SpreadGrid.Sheets)
                        {
                            sheet.Tag = null;
                        }

                        this.SpreadGrid.ActiveSheetIndex = 0;
                        this.SpreadGrid.Save(tempStream, false);
                        tempStream.Position = 0;
                        bool saveTableObject = userTableInfo.UpdateTableObject(Function.Compress(Function.Stream2ByteArray(tempStream)), TableObjectFileType.Spread);
                        if (saveTableObject)
                        {
                            userTableInfo.Stream = tempStream;
                            this.SpreadGrid.Tag = userTableInfo;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Log.GetInstance().Error(ex);
                }
            }
            #endregion
        }
        #region 判断EditMode，如果是true，就关掉拖拽
        /// <summary>
        /// Despite the handler's name, it reads EditMode. Drag-drop and drag-fill are turned off
        /// while a cell is being edited and turned back on otherwise.
        /// </summary>
        private void SpreadGrid_EditModeOff(object sender, EventArgs e)
        {
            if (!SpreadGrid.EditMode)
            {
                SpreadGrid.AllowDragDrop = true;
                SpreadGrid.AllowDragFill = true;
            }
            else
            {
                SpreadGrid.AllowDragDrop = false;
                SpreadGrid.AllowDragFill = false;
            }
        }
        #endregion

        #region 菜单
        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        public event EventHandler PrintTable;
        /// <summary>
        /// 单元格打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPrint_Click(object sender, EventArgs e)
        {
            // Forwards the menu click to the owner. The sender passed on is the menu item.
            if (PrintTable != null)
                PrintTable(sender, e);

        }

        #endregion
        #region 单元格锁定
        private void tsmiCellLock_Click(object sender, EventArgs e)
        {
            CellLock();
        }

        /// <summary>
        /// 单元格锁定
        /// </summary>
        public void CellLock()
        {
            // Acts only when exactly one range is selected. A row and column of -1 means the whole
            // sheet, so the default style's lock is toggled. A row of -1 means whole columns, and
            // a column of -1 means whole rows. Otherwise the lock of the cell block is toggled.
            // For example, rows 2-4 fully selected toggle Rows[2, 4].
            SheetView sheet = SpreadGrid.ActiveSheet;
            CellRange[] rangeA = sheet.GetSelections();
            if ((rangeA == null) || (rangeA.Length != 1)) return;

            CellRange range = rangeA[0];
            if ((range.Row == -1) && (range.Column == -1))
            {
                SpreadGrid.ActiveSheet.DefaultStyle.Locked = !SpreadGrid.ActiveSheet.DefaultStyle.Locked;
            }
            else if (range.Row == -1)
            {
                SpreadGrid.ActiveSheet.Columns[range.Column, range.Column + range.ColumnCount - 1].Locked = !SpreadGrid.ActiveSheet.Columns[range.Column, range.Column + range.ColumnCount - 1].Locked;
            }
            else if (range.Column == -1)
            {
                SpreadGrid.ActiveSheet.Rows[range.Row, range.Row + range.RowCount - 1].Locked = !SpreadGrid.ActiveSheet.Rows[range.Row, range.Row + range.RowCount - 1].Locked;
            }
            else
            {
                // The Cell object spans the whole selected block, so one assignment locks or
                // unlocks every cell in it.
                Cell cell = SpreadGrid.ActiveSheet.Cells[range.Row, range.Column, range.Row + range.RowCount - 1, range.Column + range.ColumnCount - 1];
                if (!cell.Locked)
                {
                    cell.Locked = true;
                }
                else
                {
                    cell.Locked = false;

                }

            }
        }
        #endregion
        #region 单元格设置
        private void tsmiSetCellFormat_Click(object sender, EventArgs e)
        {
            SetCellFormat();
        }

        /// <summary>
        /// Loads the plugin list on first use. It then opens the cell-type dialog for the first
        /// plugin whose type name contains "TextCell". If no such plugin loads, nothing is shown.
        /// </summary>
        public void SetCellFormat()
        {
            if (this._pluginCellTypeSettings == null)
            {
                LoadInputManPluginCellType();
            }
            if (this._pluginCellTypeSettings != null)
            {
                for (int i = 0; i <= (this._pluginCellTypeSettings.Count - 1); i++)
                {
                    string name = this._pluginCellTypeSettings[i].GetType().Name;
                    if (name.Contains("TextCell"))
                    {
                        this.ShowCellTypeDialog(this.fpSpread, DesignerMain.CellTypeEnum.PluginCellTypeSetting, (FarPoint.Win.Spread.CellType.IPluginCellTypeSetting)this._pluginCellTypeSettings[i]);
                        break;
                    }
                }
            }
        }
        #endregion

        #region PluginInuputMan
        //在LoadInputManPluginCellType中会用到
        ArrayList _pluginCellTypeSettings;

        //在LoadInputManPluginCellType中会用到
        ArrayList _pluginAssemblyNames;

        /// <summary>
        /// Attribute read from each child of the Plugins element in the designer config.
        /// </summary>
        private const string ASSEMBLY_NAME_ATTRIBUTE = "AssemblyName";
        /// <summary>
        /// Exported types are accepted as plugins when any of their interface names contains this
        /// string.
        /// </summary>
        private const string IPLUGIN_INTERFACE = "FarPoint.Win.Spread.CellType.IPluginCellTypeSetting";

        /// <summary>
        /// Shows the cell-type dialog for the active sheet, but only when there is an active cell
        /// or a selection. Editing is ended first so the dialog sees committed values. The plugin
        /// list is passed to the dialog, and when a plugin setting is chosen the dialog is preset
        /// from the selection's common cell type.
        /// </summary>
        private void ShowCellTypeDialog(FarPoint.Win.Spread.FpSpread spread, DesignerMain.CellTypeEnum cellType, IPluginCellTypeSetting pluginCellTypeSetting)
        {
            if (spread.ActiveSheet != null)
            {
                if (spread.ActiveSheet.ActiveCell != null | (spread.ActiveSheet.GetSelections() != null && spread.ActiveSheet.GetSelections().Length != 0))
                {
                    if (spread.EditMode) spread.StopCellEditing();
                    CellTypeDlgV3 celldialog = new CellTypeDlgV3(spread);
                    #region SetPluginCellTypeForDialog
                    if (this._pluginCellTypeSettings != null)
                    {
                        celldialog.PluginCellTypeSettings = this._pluginCellTypeSettings;
                    }
                    #endregion
                    if (cellType == DesignerMain.CellTypeEnum.PluginCellTypeSetting)
                        celldialog.PluginCellTypeSetting = pluginCellTypeSetting;
                    celldialog.celltype = cellType;
                    // The common type is computed from this control's own grid through fpSpread.
                    ICellType mergecellType = MergeSelectedCellTypes(fpSpread);
                    if ((mergecellType != null) & (cellType == DesignerMain.CellTypeEnum.PluginCellTypeSetting))
                    {
                        object returnedCellType = pluginCellTypeSetting;

                        object cellSetting = GetCellTypeSetting(mergecellType);
                        if (cellSetting != null)
                        {
                            // The existing cell type is loaded into the dialog only when its
                            // plugin setting has the same full type name as the chosen plugin.
                            if (returnedCellType.GetType().FullName.Equals(cellSetting.GetType().FullName))
                            {
                                celldialog.PluginCellTypeSetting.CellType = mergecellType as BaseCellType;
                            }
                        }
                    }
                    else if ((mergecellType == null) & (cellType == DesignerMain.CellTypeEnum.PluginCellTypeSetting))
                    {
                        // With no common type, the plugin list is rebuilt from scratch. The first
                        // plugin whose display name contains the chosen plugin's display name
                        // replaces the dialog's setting.
                        string returnedCellTypeName = pluginCellTypeSetting.GetProperty("DisplayName").ToString();
                        _pluginCellTypeSettings = null;  
                        this.LoadInputManPluginCellType();
                        int i = 0;
                        for (i = 0; i <= (_pluginCellTypeSettings.Count - 1); i++)
                        {
                            string resourceName = ((IPluginCellTypeSetting)_pluginCellTypeSettings[i]).GetProperty("DisplayName").ToString();
                            if ((resourceName.IndexOf(returnedCellTypeName) >= 0))
                            {
                                celldialog.PluginCellTypeSetting = ((IPluginCellTypeSetting)_pluginCellTypeSettings[i]);
                                break;
                            }
                        }
                    }
                    if (spread.ActiveSheet.ActiveCell != null)
                    {
                        celldialog.InitValues(MergeSelectedCellTypes(fpSpread), spread.ActiveSheet.ActiveCell.Value);
                    }
                    else
                    {
                        celldialog.InitValues(MergeSelectedCellTypes(fpSpread), null);
                    }
                    if (celldialog.ShowDialog(this) == DialogResult.OK)
                    {
                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// 合并选定单元格的单元格类型
        /// if cell types are same => returned cell type
        /// if not => null
        /// </summary>
        /// <param name="spread">spread object</param>
        /// <returns>null? cell type</returns>
        public ICellType MergeSelectedCellTypes(FpSpread spread)
        {
            // Returns the cell type shared by every cell, row or column in all selections, or null
            // if they differ. Types are compared by reference, not by kind. Null types before the
            // first non-null one are skipped, but a null after one makes the result null. So null,
            // A, A gives A, while A, null gives null. With no selection, the active cell's type is
            // returned.
            CellRange range = null;
            int selectionCount = 0;
            int col = 0;
            int row = 0;
            int j = 0;
            int k = 0;
            ICellType returnedType = null;
            ICellType curType = null;
            selectionCount = spread.ActiveSheet.SelectionCount;

            if (selectionCount > 0)
            {
                for (col = 0; col <= selectionCount - 1; col++)
                {
                    range = spread.ActiveSheet.GetSelection(col);
                    if ((range.Column == -1 & range.Row == -1))
                    {
                        // A whole-sheet selection replaces any type collected so far with the
                        // sheet's default style type.
                        returnedType = spread.ActiveSheet.DefaultStyle.CellType;
                    }
                    else if (range.Column == -1)
                    {
                        for (k = 0; k <= (range.RowCount - 1); k++)
                        {
                            curType = spread.ActiveSheet.Rows[k + range.Row].CellType;
                            if (returnedType == null)
                            {
                                returnedType = curType;
                            }
                            else if (curType != null)
                            {
                                if (returnedType != curType)
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else if (range.Row == -1)
                    {
                        for (j = 0; j <= (range.ColumnCount - 1); j++)
                        {
                            curType = spread.ActiveSheet.Columns[j + range.Column].CellType;
                            if (returnedType == null)
                            {
                                returnedType = curType;
                            }
                            else if (curType != null)
                            {
                                if (returnedType != curType)
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        for (k = 0; k <= (range.RowCount - 1); k++)
                        {
                            for (j = 0; j <= (range.ColumnCount - 1); j++)
                            {
                                curType = spread.ActiveSheet.Cells[k + range.Row, j + range.Column].CellType;
                                if (returnedType == null)
                                {
                                    returnedType = curType;
                                }
                                else if (curType != null)
                                {
                                    if (returnedType != curType)
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (returnedType == null)
                {
                    returnedType = spread.ActiveSheet.Cells[spread.ActiveSheet.ActiveRowIndex, spread.ActiveSheet.ActiveColumnIndex].CellType;
                }
            }
            return returnedType;
        }

        /// <summary>
        /// 使用传进来的cellType查找相关的celltype
        /// </summary>
        /// <param name="cellType">基础单元格类型</param>
        /// <returns></returns>
        private IPluginCellTypeSetting GetCellTypeSetting(object cellType)
        {
            // Finds the loaded plugin whose CellType has the same full type name as the given
            // object, loading plugins first if needed. Returns the first match, or null.
            if (this._pluginCellTypeSettings == null)
            {
                LoadInputManPluginCellType();
            }
            if (this._pluginCellTypeSettings != null)
            {
                for (int i = 0; i < this._pluginCellTypeSettings.Count; i++)
                {
                    object returnedCellType = (_pluginCellTypeSettings[i] as IPluginCellTypeSetting).CellType;
                    Type type = returnedCellType.GetType();
                    if (type.FullName.Equals(cellType.GetType().FullName))
                        return _pluginCellTypeSettings[i] as IPluginCellTypeSetting;
                }
            }
            return null;
        }

        /// <summary>
        /// 加载附件插件
        /// </summary>
        private void LoadInputManPluginCellType()
        {
            // Builds the plugin cell-type list. The assembly name list is built once: a fixed
            // name, plus AssemblyName attributes from FarPoint.Win.Spread.Design.dll.config in the
            // startup folder. For each name, the assembly file is scanned for exported types
            // implementing the plugin interface, and each such type is created by assembly name
            // and added. Errors are written to the console and skipped.
            try
            {
                int i = 0;
                int j = 0;
                int k = 0;
                bool pluginCellTypesLoaded;
                if (_pluginAssemblyNames == null)
                {
                    _pluginAssemblyNames = new ArrayList();
                    _pluginAssemblyNames.Add("GrapeCity.Win.PluginInputMan");
                    try
                    {
                        ConfigXmlDocument xmlDoc = new ConfigXmlDocument();

                        string startupPath = Application.StartupPath;
                        xmlDoc.Load(startupPath + "/FarPoint.Win.Spread.Design.dll.config");

                        XmlNode pluginsNode = xmlDoc.DocumentElement.SelectSingleNode("/configuration/Plugins");

                        // A missing config file or a bad attribute is caught by the inner handler,
                        // so the fixed entry is still in the list.
                        if ((pluginsNode != null) & pluginsNode.HasChildNodes)
                        {
                            for (i = 0; i <= pluginsNode.ChildNodes.Count - 1; i++)
                            {
                                XmlNode dsigner = pluginsNode.ChildNodes[i];

                                if (dsigner != null)
                                {
                                    // get AssemblyName attribute for Plug-In
                                    XmlAttribute curAssemblyAttribute = dsigner.Attributes[ASSEMBLY_NAME_ATTRIBUTE];

                                    string enumType = curAssemblyAttribute.Value;
                                    _pluginAssemblyNames.Add(enumType);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message);
                    }
                }

                if (_pluginAssemblyNames == null)
                {
                    return;
                }

                pluginCellTypesLoaded = false;
                for (i = 0; i <= (_pluginAssemblyNames.Count - 1); i++)
                {
                    string assemblyName = _pluginAssemblyNames[i].ToString();
                    // load assembly
                    System.Reflection.Assembly assembly = null;
                    // An assembly that fails to load is skipped and the loop moves on to the next
                    // name.
                    try
                    {
                        // The file path comes from Function.GetRunPath with a fixed file name.
                        assembly = Assembly.LoadFile(Function.GetRunPath("GrapeCity.Win.PluginInputMan.dll"));
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message);
                        continue;
                    }
                    // get assembly types
                    Type[] types = assembly.GetExportedTypes();

                    for (j = 0; j <= (types.Length - 1); j++)
                    {
                        Type a_type = types[j];
                        Type[] typeArray = a_type.GetInterfaces();

                        for (k = 0; k <= (typeArray.Length - 1); k++)
                        {
                            Type curInterface = typeArray[k];
                            if ((curInterface != null) & (curInterface.FullName != null))
                            {
                                // sign to IPlugin
                                if (curInterface.FullName.IndexOf(IPLUGIN_INTERFACE) >= 0)
                                {
                                    try
                                    {
                                        IPluginCellTypeSetting pluginCelltypeSetting = (IPluginCellTypeSetting)
                                            Activator.CreateInstance(assemblyName, a_type.FullName).Unwrap();
                                        // The list is created lazily and only appended to, so
                                        // calling this again without first nulling
                                        // _pluginCellTypeSettings would add duplicates.
                                        // ShowCellTypeDialog nulls it before reloading.
                                        if (this._pluginCellTypeSettings == null)
                                        {
                                            this._pluginCellTypeSettings = new ArrayList();
                                        }
                                        this._pluginCellTypeSettings.Add(pluginCelltypeSetting);
                                        pluginCellTypesLoaded = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.Write(ex.Message);
                                    }
                                }
                            }
                        }
                    }
                }

                if (!pluginCellTypesLoaded)
                {
                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// 插入特殊字符
        /// </summary>
        public void InsertChars()
        {
            // Modal over the parent control. The dialog receives the grid itself.
            frmAddChars frm = new frmAddChars(SpreadGrid);
            frm.ShowDialog(this.Parent);
        }

        private void tsmiInsertChar_Click(object sender, EventArgs e)
        {
            InsertChars();
        }

        private void tsmiInsertImage_Click(object sender, EventArgs e)
        {
            // Inserts a picture into the grid, starting from the saved default folder in
            // SystemSet.
            Function.InsertImage(SpreadGrid, SystemSet.SaveAsETCDefaultPath, true);
        }

        private void tsmiInsertSignature_Click(object sender, EventArgs e)
        {
            // The dialog reads signatures from the data database. On OK the chosen image is placed
            // as a shape on the active sheet.
            frmESignature frm = new frmESignature(m_IDBDatafile);
            frm.SystemSet = SystemSet;
            frm.EnabledSignnature();
            if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                Function.InsertSharp(SpreadGrid.ActiveSheet, frm.SignnatureImage);
            }
        }
        #endregion

        #region DrawCAD
        /// <summary>
        /// Raised from the context menu. Drawing is left entirely to the owner.
        /// </summary>
        public event EventHandler DrawCAD;
        private void tsmiDrawCAD_Click(object sender, EventArgs e)
        {
            if (DrawCAD != null)
                DrawCAD(sender, e);
        }
        #endregion

        private void tsmiMergeCell_Click(object sender, EventArgs e)
        {
            // Merges only the first selected range into one span anchored at its top-left cell.
            CellRange range = SpreadGrid.ActiveSheet.GetSelection(0);
            SpreadGrid.ActiveSheet.AddSpanCell(range.Row, range.Column, range.RowCount, range.ColumnCount);
        }

        /// <summary>
        /// Removes the span that starts at the first selection, keeping the cells' data and
        /// formatting.
        /// </summary>
        private void tsmiSplitCell_Click(object sender, EventArgs e)
        {
            CellRange range = SpreadGrid.ActiveSheet.GetSelection(0);
            SpreadGrid.ActiveSheet.RemoveSpanCell(range.Row, range.Column);
        }
        #region 清空单元格
        private void tsmiDeleteCellContent_Click(object sender, EventArgs e)
        {
            // The dialog defaults to the second button, so pressing Enter does not clear cells.
            DialogResult result = MessageBox.Show(this, "确实要清空单元格?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;
            Function.ClearCellText(SpreadGrid);
        }

        /// <summary>
        /// Returns the first range after normalization, so the result is never empty.
        /// </summary>
        private CellRange GetSpreadSelection()
        {
            return GetSpreadSelections()[0];
        }

        /// <summary>
        /// With no selection, the active cell becomes a 1x1 range. Ranges using -1 for whole rows
        /// or columns are expanded to real coordinates. For example, whole columns 3-4 become (0,
        /// 3, RowCount, 2).
        /// </summary>
        private CellRange[] GetSpreadSelections()
        {
            SheetView sheet = SpreadGrid.ActiveSheet;
            CellRange[] rangeArray = sheet.GetSelections();
            if (rangeArray.Length == 0)
                return new CellRange[1] { new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1) };
            else
            {
                for (int i = 0; i < rangeArray.Length; i++)
                {
                    if ((rangeArray[i].Row == -1) && (rangeArray[i].Column == -1))
                    {
                        rangeArray[i] = new CellRange(0, 0, sheet.RowCount, sheet.ColumnCount);
                    }
                    else if (rangeArray[i].Row == -1)
                    {
                        rangeArray[i] = new CellRange(0, rangeArray[i].Column, sheet.RowCount, rangeArray[i].ColumnCount);
                    }
                    else if (rangeArray[i].Column == -1)
                    {
                        rangeArray[i] = new CellRange(rangeArray[i].Row, 0, rangeArray[i].RowCount, sheet.ColumnCount);
                    }
                }
                return rangeArray;
            }
        }

        #endregion
        #region 边框设置
        private void tsmiBorder_Click(object sender, EventArgs e)
        {
            // The border editor works on the same grid and its current selection.
            ExternalDialogs.BorderEditor(fpSpread);
        }
        #endregion
        #region 截图
        private void tsmiScreenShot_Click(object sender, EventArgs e)
        {
            // Capture is two-step. This shows a tray icon, and clicking the icon starts the
            // capture.
            notifyIconScreenShot.Visible = true;
        }

        /// <summary>
        /// On OK the tray icon is hidden and the capture goes into the active cell. On cancel the
        /// icon stays so the user can try again. In every case focus then returns to the owning
        /// form's parent. A missing parent form throws, and the error is logged.
        /// </summary>
        private void notifyIconScreenShot_Click(object sender, EventArgs e)
        {
            CaptureImageTool ScreenShot = new CaptureImageTool();
            DialogResult dr = ScreenShot.ShowDialog(this.ParentForm);
            if (dr == DialogResult.OK)
            {
                notifyIconScreenShot.Visible = false;
                Function.InsertImage(SpreadGrid.ActiveSheet.ActiveCell, ScreenShot.Image, false);
            }
            try
            {
                var parent = this.FindForm().ParentForm;

                SwitchToThisWindow(parent.Handle, true);
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }
        #endregion
        #region 保存表格到范例
        /// <summary>
        /// Saves the current grid as a named example in the local database, tied to the owning
        /// table's template ID. SpreadGrid.Tag must be a UserTableInfo. The temporary file is
        /// deleted, and failure to delete is ignored.
        /// </summary>
        private void tsmiSaveTable2Example_Click(object sender, EventArgs e)
        {
            frmInput frm = new frmInput("保存为范例", "范例");

            if (frm.ShowDialog(this.ParentForm) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string tempPath = Function.GetTempFileName(TableObjectFileType.Spread, "");
            SpreadGrid.Save(tempPath, false);
            LocalExample le = new LocalExample(m_IDBLocalfile);
            le.ExampleText = frm.ReturnText;
            le.LibraryID = m_LibraryID;
            le.ExampleTempletTableID = (SpreadGrid.Tag as UserTableInfo).TempletTableID;
            le.ExampleTableObject = Function.Compress(Function.File2ByteArray(tempPath));
            le.ExampleTableObjectFileType = TableObjectFileType.Spread;
            le.Save();
            try
            {
                File.Delete(tempPath);
            }
            catch { }
        } 
        #endregion
        #endregion
        #region 保存公共系统信息
        /// <summary>
        /// 加载公共的系统信息和应用系统信息
        /// </summary>
        private void LoadCommonSystemInfo()
        {
            // Reads every row of the two local tables into listSystemInfo and listCommonInfo. Rows
            // are appended, not replaced, and the constructor is the only caller shown.
            DataTable dtSY = m_IDBLocalfile.Query("Select * from LocalSystemInfo");
            foreach (DataRow row in dtSY.Rows)
            {
                listSystemInfo.Add(new SystemInfo(m_IDBLocalfile,row));
            }
            DataTable dtCI = m_IDBLocalfile.Query("Select * from LocalCommonInfo");
            foreach (DataRow row in dtCI.Rows)
            {
                listCommonInfo.Add(new CommonInfo(m_IDBLocalfile,row));
            }
        }
        #endregion
        private void SpreadGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Tracks the pointer continuously so a later double-click can place the date picker
            // where the mouse is.
            m_MousePoint = e.Location;
        }
        /// <summary>
        /// The single date picker shared by the double-click handler and SetCellDateTime. It is
        /// recreated after it has been closed and disposed.
        /// </summary>
        frmSelectDateTime frmdatetime;
        #region 设置单元格是时间
        /// <summary>
        /// Returns true and shows the shared date picker when the cell looks like a date. That is
        /// the case if it is a DateTimeCellType, holds the "年月日" placeholder, or parses as a date
        /// once spaces are removed. Text that parses as a float, such as "12.5", returns false
        /// first. Picker placement follows the same rules as the double-click handler.
        /// </summary>
        private bool SetCellDateTime(Cell cell)
        {
            string text = cell.Text;
            string strDate = text.Replace(" ", string.Empty);
            float number;
            if (float.TryParse(strDate, out number))
            {
                return false;
            }
            DateTime date;
            bool trueDate = DateTime.TryParse(strDate, out date);
            if (!((cell.CellType is DateTimeCellType) || (strDate == "年月日") || trueDate))
            {
                return false;
            }
            bool needShow = false;
            if (frmdatetime == null || frmdatetime.IsDisposed)
            {
                frmdatetime = new frmSelectDateTime();
            }
            else
            {
                needShow = true;
            }

            if (trueDate)
            {
                frmdatetime.SelectedDateTime = date.ToString("yyyy年MM月dd日");
            }
            Point pointMouseD = this.SpreadGrid.PointToScreen(m_MousePoint);
            frmdatetime.Cell = cell;
            if (!(frmdatetime.Cell.CellType is TextCellType))
            {
                frmdatetime.Cell.CellType = new TextCellType();
            }
            if (!needShow)
            {
                frmdatetime.Show(this);
            }
            if (pointMouseD.X + frmdatetime.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                frmdatetime.Left = Screen.PrimaryScreen.WorkingArea.Width - frmdatetime.Width - frmdatetime.Width/2;
            }
            else
            {
                frmdatetime.Left = pointMouseD.X - frmdatetime.Width / 2;
            }
            frmdatetime.Top = pointMouseD.Y - frmdatetime.Height - Convert.ToInt32(cell.Row.Height);

            return true;
        } 
        #endregion

        /// <summary>
        /// The menu is cancelled for image indexes 0, 2, 6 and 14, and opens for every other value,
        /// including the default -1.
        /// </summary>
        private void menuExcelGrid_Opening(object sender, CancelEventArgs e)
        {
            if (ImageIndex == 0)
            {
                e.Cancel = true;
            }
            else if (ImageIndex == 2)
            {
                e.Cancel = true;
            }
            else if (ImageIndex == 4)
            {
            }
            else if (ImageIndex == 6)
            {
                e.Cancel = true;
            }
            else if (ImageIndex == 8)
            {
            }
            else if (ImageIndex == 10)
            {

            }
            else if (ImageIndex == 12)
            {
            }
            else if (ImageIndex == 14)
            {
                e.Cancel = true;
            }
            else if (ImageIndex == 16)
            {
            }
            else if (ImageIndex == 18)
            {
            }
            else if (ImageIndex == 20)
            {
                
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Holds the menu and tray icon, and is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip menuExcelGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiCellLock;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetCellFormat;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertChar;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiDrawCAD;
        private System.Windows.Forms.ToolStripMenuItem tsmiMergeCell;
        private System.Windows.Forms.ToolStripMenuItem tsmiSplitCell;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCellContent;
        private System.Windows.Forms.ToolStripMenuItem tsmiScreenShot;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveTable2Example;
        private FarPoint.Win.Spread.SheetView SpreadGrid_Sheet1;
        private FarPoint.Win.Spread.FpSpread SpreadGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// A second grid that is created hidden and never shown.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadTemp;
        private FarPoint.Win.Spread.SheetView fpSpreadTemp_Sheet1;
        private System.Windows.Forms.Panel panelExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiBorder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertSignature;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.NotifyIcon notifyIconScreenShot;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Disposes the designer container, which takes the context menu and tray icon with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. SpreadGrid is docked inside panelExcel. Its Change, CellDoubleClick,
        /// MouseMove and EditModeOff events are wired to the handlers above, and the menu's Opening
        /// event goes to menuExcelGrid_Opening.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucExcelGrid));
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.menuExcelGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCellLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetCellFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInsertChar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsertImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsertSignature = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMergeCell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSplitCell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDrawCAD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScreenShot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteCellContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBorder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSaveTable2Example = new System.Windows.Forms.ToolStripMenuItem();
            this.SpreadGrid_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.SpreadGrid = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadTemp = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadTemp_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelExcel = new System.Windows.Forms.Panel();
            this.notifyIconScreenShot = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuExcelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp_Sheet1)).BeginInit();
            this.panelExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuExcelGrid
            // 
            this.menuExcelGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrint,
            this.toolStripSeparator3,
            this.tsmiCellLock,
            this.tsmiSetCellFormat,
            this.toolStripMenuItem2,
            this.tsmiInsertChar,
            this.tsmiInsertImage,
            this.tsmiInsertSignature,
            this.toolStripSeparator2,
            this.tsmiMergeCell,
            this.tsmiSplitCell,
            this.toolStripMenuItem4,
            this.tsmiDrawCAD,
            this.tsmiScreenShot,
            this.toolStripMenuItem3,
            this.tsmiDeleteCellContent,
            this.toolStripMenuItem1,
            this.tsmiBorder,
            this.toolStripSeparator1,
            this.tsmiSaveTable2Example});
            this.menuExcelGrid.Name = "contextMenuStrip1";
            this.menuExcelGrid.Size = new System.Drawing.Size(166, 332);
            this.menuExcelGrid.Opening += new System.ComponentModel.CancelEventHandler(this.menuExcelGrid_Opening);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPrint.Image")));
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.Size = new System.Drawing.Size(165, 22);
            this.tsmiPrint.Text = "打印";
            this.tsmiPrint.Click += new System.EventHandler(this.tsmiPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiCellLock
            // 
            this.tsmiCellLock.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCellLock.Image")));
            this.tsmiCellLock.Name = "tsmiCellLock";
            this.tsmiCellLock.Size = new System.Drawing.Size(165, 22);
            this.tsmiCellLock.Text = "单元格解锁/锁定";
            this.tsmiCellLock.Click += new System.EventHandler(this.tsmiCellLock_Click);
            // 
            // tsmiSetCellFormat
            // 
            this.tsmiSetCellFormat.Name = "tsmiSetCellFormat";
            this.tsmiSetCellFormat.Size = new System.Drawing.Size(165, 22);
            this.tsmiSetCellFormat.Text = "设置单元格格式";
            this.tsmiSetCellFormat.Click += new System.EventHandler(this.tsmiSetCellFormat_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiInsertChar
            // 
            this.tsmiInsertChar.Name = "tsmiInsertChar";
            this.tsmiInsertChar.Size = new System.Drawing.Size(165, 22);
            this.tsmiInsertChar.Text = "插入特殊字符";
            this.tsmiInsertChar.Click += new System.EventHandler(this.tsmiInsertChar_Click);
            // 
            // tsmiInsertImage
            // 
            this.tsmiInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("tsmiInsertImage.Image")));
            this.tsmiInsertImage.Name = "tsmiInsertImage";
            this.tsmiInsertImage.Size = new System.Drawing.Size(165, 22);
            this.tsmiInsertImage.Text = "插入图片";
            this.tsmiInsertImage.Click += new System.EventHandler(this.tsmiInsertImage_Click);
            // 
            // tsmiInsertSignature
            // 
            this.tsmiInsertSignature.Name = "tsmiInsertSignature";
            this.tsmiInsertSignature.Size = new System.Drawing.Size(165, 22);
            this.tsmiInsertSignature.Text = "插入签名";
            this.tsmiInsertSignature.Click += new System.EventHandler(this.tsmiInsertSignature_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiMergeCell
            // 
            this.tsmiMergeCell.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMergeCell.Image")));
            this.tsmiMergeCell.Name = "tsmiMergeCell";
            this.tsmiMergeCell.Size = new System.Drawing.Size(165, 22);
            this.tsmiMergeCell.Text = "合并单元格";
            this.tsmiMergeCell.Click += new System.EventHandler(this.tsmiMergeCell_Click);
            // 
            // tsmiSplitCell
            // 
            this.tsmiSplitCell.Name = "tsmiSplitCell";
            this.tsmiSplitCell.Size = new System.Drawing.Size(165, 22);
            this.tsmiSplitCell.Text = "拆分单元格";
            this.tsmiSplitCell.Click += new System.EventHandler(this.tsmiSplitCell_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiDrawCAD
            // 
            this.tsmiDrawCAD.Name = "tsmiDrawCAD";
            this.tsmiDrawCAD.Size = new System.Drawing.Size(165, 22);
            this.tsmiDrawCAD.Text = "绘制CAD图";
            this.tsmiDrawCAD.Click += new System.EventHandler(this.tsmiDrawCAD_Click);
            // 
            // tsmiScreenShot
            // 
            this.tsmiScreenShot.Name = "tsmiScreenShot";
            this.tsmiScreenShot.Size = new System.Drawing.Size(165, 22);
            this.tsmiScreenShot.Text = "软件截图";
            this.tsmiScreenShot.Click += new System.EventHandler(this.tsmiScreenShot_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiDeleteCellContent
            // 
            this.tsmiDeleteCellContent.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDeleteCellContent.Image")));
            this.tsmiDeleteCellContent.Name = "tsmiDeleteCellContent";
            this.tsmiDeleteCellContent.Size = new System.Drawing.Size(165, 22);
            this.tsmiDeleteCellContent.Text = "清空单元格";
            this.tsmiDeleteCellContent.Click += new System.EventHandler(this.tsmiDeleteCellContent_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiBorder
            // 
            this.tsmiBorder.Name = "tsmiBorder";
            this.tsmiBorder.Size = new System.Drawing.Size(165, 22);
            this.tsmiBorder.Text = "边框";
            this.tsmiBorder.Click += new System.EventHandler(this.tsmiBorder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiSaveTable2Example
            // 
            this.tsmiSaveTable2Example.Name = "tsmiSaveTable2Example";
            this.tsmiSaveTable2Example.Size = new System.Drawing.Size(165, 22);
            this.tsmiSaveTable2Example.Text = "保存表格到范例";
            this.tsmiSaveTable2Example.Click += new System.EventHandler(this.tsmiSaveTable2Example_Click);
            // 
            // SpreadGrid_Sheet1
            // 
            this.SpreadGrid_Sheet1.Reset();
            this.SpreadGrid_Sheet1.SheetName = "Sheet1";
            this.SpreadGrid_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.SpreadGrid_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // SpreadGrid
            // 
            this.SpreadGrid.AccessibleDescription = "";
            this.SpreadGrid.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SpreadGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SpreadGrid.BackgroundImage")));
            this.SpreadGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SpreadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpreadGrid.Location = new System.Drawing.Point(0, 0);
            this.SpreadGrid.Name = "SpreadGrid";
            this.SpreadGrid.PaintSelectionHeader = false;
            this.SpreadGrid.ScrollBarShowMax = false;
            this.SpreadGrid.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.SpreadGrid_Sheet1});
            this.SpreadGrid.Size = new System.Drawing.Size(627, 390);
            this.SpreadGrid.TabIndex = 3;
            this.SpreadGrid.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.SpreadGrid.EditModeOff += new System.EventHandler(this.SpreadGrid_EditModeOff);
            this.SpreadGrid.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.SpreadGrid_Change);
            this.SpreadGrid.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.SpreadGrid_CellDoubleClick);
            this.SpreadGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpreadGrid_MouseMove);
            // 
            // fpSpreadTemp
            // 
            this.fpSpreadTemp.AccessibleDescription = "";
            this.fpSpreadTemp.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSpreadTemp.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadTemp.HorizontalScrollBar.Name = "";
            enhancedScrollBarRenderer1.ArrowColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer1.ArrowHoveredColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer1.ArrowSelectedColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer1.ButtonBackgroundColor = System.Drawing.Color.FromArgb(241, 193, 96);
            enhancedScrollBarRenderer1.ButtonBorderColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer1.ButtonHoveredBackgroundColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer1.ButtonHoveredBorderColor = System.Drawing.Color.DarkOrange;
            enhancedScrollBarRenderer1.ButtonSelectedBackgroundColor = System.Drawing.Color.DarkOrange;
            enhancedScrollBarRenderer1.ButtonSelectedBorderColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer1.TrackBarBackgroundColor = System.Drawing.Color.FromArgb(241, 193, 96);
            enhancedScrollBarRenderer1.TrackBarSelectedBackgroundColor = System.Drawing.Color.Orange;
            this.fpSpreadTemp.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSpreadTemp.Location = new System.Drawing.Point(33, 100);
            this.fpSpreadTemp.Name = "fpSpreadTemp";
            this.fpSpreadTemp.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadTemp_Sheet1});
            this.fpSpreadTemp.Size = new System.Drawing.Size(318, 100);
            this.fpSpreadTemp.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Sunburst;
            this.fpSpreadTemp.TabIndex = 4;
            this.fpSpreadTemp.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpSpreadTemp.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadTemp.VerticalScrollBar.Name = "";
            enhancedScrollBarRenderer2.ArrowColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer2.ArrowHoveredColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer2.ArrowSelectedColor = System.Drawing.Color.DarkRed;
            enhancedScrollBarRenderer2.ButtonBackgroundColor = System.Drawing.Color.FromArgb(241, 193, 96);
            enhancedScrollBarRenderer2.ButtonBorderColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer2.ButtonHoveredBackgroundColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer2.ButtonHoveredBorderColor = System.Drawing.Color.DarkOrange;
            enhancedScrollBarRenderer2.ButtonSelectedBackgroundColor = System.Drawing.Color.DarkOrange;
            enhancedScrollBarRenderer2.ButtonSelectedBorderColor = System.Drawing.Color.Orange;
            enhancedScrollBarRenderer2.TrackBarBackgroundColor = System.Drawing.Color.FromArgb(241, 193, 96);
            enhancedScrollBarRenderer2.TrackBarSelectedBackgroundColor = System.Drawing.Color.Orange;
            this.fpSpreadTemp.VerticalScrollBar.Renderer = enhancedScrollBarRenderer2;
            this.fpSpreadTemp.Visible = false;
            // 
            // fpSpreadTemp_Sheet1
            // 
            this.fpSpreadTemp_Sheet1.Reset();
            this.fpSpreadTemp_Sheet1.SheetName = "Sheet1";
            this.fpSpreadTemp_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadTemp_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderSunburst";
            this.fpSpreadTemp_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerSunburst";
            this.fpSpreadTemp_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderSunburst";
            this.fpSpreadTemp_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarSunburst";
            this.fpSpreadTemp_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderSunburst";
            this.fpSpreadTemp_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadTemp_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderSunburst";
            this.fpSpreadTemp_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpreadTemp_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadTemp_Sheet1.SheetCornerStyle.Parent = "CornerSunburst";
            this.fpSpreadTemp_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpreadTemp_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelExcel
            // 
            this.panelExcel.Controls.Add(this.SpreadGrid);
            this.panelExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExcel.Location = new System.Drawing.Point(0, 0);
            this.panelExcel.Name = "panelExcel";
            this.panelExcel.Size = new System.Drawing.Size(627, 390);
            this.panelExcel.TabIndex = 5;
            // 
            // notifyIconScreenShot
            // 
            this.notifyIconScreenShot.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconScreenShot.Icon")));
            this.notifyIconScreenShot.Text = "点击开始截图";
            this.notifyIconScreenShot.Click += new System.EventHandler(this.notifyIconScreenShot_Click);
            // 
            // ucExcelGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelExcel);
            this.Controls.Add(this.fpSpreadTemp);
            this.Name = "ucExcelGrid";
            this.Size = new System.Drawing.Size(627, 390);
            this.Load += new System.EventHandler(this.ucExcelGrid_Load);
            this.menuExcelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp_Sheet1)).EndInit();
            this.panelExcel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
