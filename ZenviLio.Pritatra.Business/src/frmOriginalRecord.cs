/*
 * Shows a spreadsheet template for an inspection-lot original record, lets the user tick standard
 * items in a list, lays them out nine rows per page, and writes the rows back to the data file
 * whenever the form closes. On load, the template bytes are decompressed and opened, page-number
 * and engineering-info tagged cells are stamped, the list is filled with every item checked, and
 * rows already stored for the user table are put back onto the sheets. Generating, showing, saving
 * and clearing all find the record rows the same way: they locate the "序号" header cell, start one
 * row below it and step right by each cell's ColumnSpan. Saving deletes every stored row for
 * m_userTable and re-inserts what the sheets show, so the sheet layout and the field order must
 * stay the same in ShowOriginalRecord and SaveOriginalRecord. A double-click on a tagged cell
 * opens a picker for examiner, inspector or date.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 原始记录对话框
    /// </summary>
    public partial class frmOriginalRecord : Form
    {
        /// <summary>
        /// 原始记录表格模版
        /// </summary>
        private TempletTable m_TempletTable;

        /// <summary>
        /// Taken from the constructor's templetTable and used only to filter the dictionary rows in
        /// LoadDictItem.
        /// </summary>
        private string m_TempletID;

        /// <summary>
        /// Library ID of templetTable; LoadDictItem compares it in SQL as an unquoted value.
        /// </summary>
        private string m_LibraryID;

        /// <summary>
        /// 构建的基层范围
        /// </summary>
        public string BuildBase { get; set; }

        /// <summary>
        /// Copied into the 验收基层 column of every row that generation writes.
        /// </summary>
        public string CheckAcceptBase { get; set; }

        /// <summary>
        /// Write-only from outside; ShowOriginalRecord hands it to SetCellTextByPrevCellText
        /// together with the five labels 分部 to 子分部.
        /// </summary>
        public string PartSubPartItem { private get; set; }

        /// <summary>
        /// Placed by ShowOriginalRecord into the cell that follows the "检验批编号" label.
        /// </summary>
        public string CheckoutNO { private get; set; }

        /// <summary>
        /// Written to row 1, column 3 of the active sheet when the record is shown.
        /// </summary>
        public string CheckoutTitle { private get; set; }

        /// <summary>
        /// 用户表的记录
        /// </summary>
        private UserTableInfo m_userTable;

        /// <summary>
        /// 用户文件
        /// </summary>
        private IDataBase m_IDBLocalfile;

        /// <summary>
        /// 标准库文件
        /// </summary>
        private IDataBase m_IDBLibrfile;

        /// <summary>
        /// 数据文件
        /// </summary>
        private IDataBase m_IDBDatafile;

        /// <summary>
        /// 当前的用户权限
        /// </summary>
        public UserRightType UserRight { get; set; }

        /// <summary>
        /// 打印
        /// </summary>
        private PrintForm m_PrintForm = null;

        /// <summary>
        /// Kept between double-clicks so that an open date picker is reused and moved rather than a
        /// second one being opened.
        /// </summary>
        private frmSelectDateTime frmdatetime;

        /// <summary>
        /// 初始化
        /// </summary>
        public frmOriginalRecord(IDataBase Datafile, IDataBase Localfile, IDataBase Librfile, TempletTable OriginalRecordFormatTemplet, TempletTable templetTable,UserTableInfo userTable)
        {
            InitializeComponent();
            // Only this format template's TableObject is opened on Load; templetTable contributes
            // just its template ID and library ID.
            m_TempletTable = OriginalRecordFormatTemplet;
            m_TempletID = templetTable.TempletTableID;
            m_LibraryID = templetTable.LibraryID;
            m_IDBLibrfile = Librfile;
            m_IDBLocalfile = Localfile;
            m_IDBDatafile = Datafile;
            this.m_userTable = userTable;
            // Overrides the designer's splitter distance of 350.
            splitOriginalRecode.SplitterDistance = 220;
            fpSpreadOR.TabStripPolicy = TabStripPolicy.AsNeeded;
        }

        #region 窗口事件
        /// <summary>
        /// 窗口载入
        /// </summary>
        private void frmOriginalRecord_Load(object sender, EventArgs e)
        {
            // TableObject must hold a byte array; the "as" cast yields null for any other type
            // before Decompress sees it.
            MemoryStream SpreadStream_Temp = new MemoryStream(Function.Decompress(m_TempletTable.TableObject as byte[]));
            SpreadStream_Temp.Position = 0;
            // The ST file type is opened as a native spread file; every other type is read as an
            // Excel workbook.
            if (m_TempletTable.TableObjectFileType == TableObjectFileType.ST)
            {
                fpSpreadOR.Open(SpreadStream_Temp);
            }
            else
            {
                fpSpreadOR.OpenExcel(SpreadStream_Temp, ExcelOpenFlags.NoFlagsSet);
            }
            // The page number is the current sheet count formatted to three digits, e.g. one sheet
            // gives "001", which SetBindNumber splits into three cells.
            SetBindNumber(fpSpreadOR.Sheets[0], fpSpreadOR.Sheets.Count.ToString("d3"));
            // EnginInfo must be assigned before the form loads, because its items are enumerated
            // here.
            SetBindEngineerInfo(fpSpreadOR.Sheets, EnginInfo);
            // Renames the first sheet so it matches the "第N页" names given to cloned pages.
            fpSpreadOR.ActiveSheet.SheetName = "第1页";
            ClearGridLine();
            // The list must be filled before ShowOriginalRecord runs, since that step may add or
            // remove sheets to fit the stored rows.
            LoadDictItem();
            ShowOriginalRecord();
        }

        /// <summary>
        /// 当前的工程信息
        /// </summary>
        public EngineerInfo EnginInfo { get; set; }

        /// <summary>
        ///设置带标记参数的工程信息
        /// </summary>
        /// <param name="sheets"></param>
        /// <param name="EnginInfo"></param>
        public void SetBindEngineerInfo(SheetViewCollection sheets, EngineerInfo EnginInfo)
        {
            Cell cell;
            string tag = string.Empty;
            foreach (SheetView sheet in sheets)
            {
                foreach (EnginnInfoItem item in EnginInfo.EnginnInfoItems)
                {
                    // Tags have the form "1," plus the class code. Cells[tag] finds the first cell
                    // with that tag, and GetCellFromTag continues the search after the current
                    // cell until it returns null. As a result, every cell on every sheet that
                    // carries the tag gets the item's value and a white background.
                    tag = "1," + item.ClassCode;
                    cell = sheet.Cells[tag];
                    while (cell != null)
                    {
                        cell.Text = item.ClassValue;
                        cell.BackColor = Color.White;
                        cell = sheet.GetCellFromTag(cell, tag);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化绑定页码
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="Number"></param>
        public void SetBindNumber(SheetView sheet,string Number)
        {
            // Cells tagged "3,Number-GD-1" to "-3" receive the first, second and third characters
            // of Number, e.g. "012" gives "0", "1", "2". A cell that is missing is skipped. A
            // Number shorter than three characters makes Substring throw, and for "1000" only "1",
            // "0", "0" are shown.
            Cell cell = sheet.Cells["3,Number-GD-1"];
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
        #endregion

        #region 工具栏事件

        /// <summary>
        /// 窗口关闭时
        /// </summary>
        private void frmOriginalRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Close call from the toolbar, so stored rows are
            // always replaced by whatever the sheets show at that moment.
            SaveOriginalRecord();
        }

        /// <summary>
        /// 全选国标项目
        /// </summary>
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvOriginalRecord.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// 反向选择国标项目
        /// </summary>
        private void tsbSelectOther_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvOriginalRecord.Items)
            {
                item.Checked = !item.Checked;
            }
        }
        /// <summary>
        /// 生成原始记录
        /// </summary>
        private void tsbOriginalRecord_Click(object sender, EventArgs e)
        {
            //重新画的页 清空
            ClearRecord();

            // rowIndex and columnIndex receive the position of the "序号" header cell; the first
            // record row is the row below it.
            int rowIndex = -1;
            int columnIndex = -1;
            int calcRow = -1;
            //获得“序号”的行和列
            Function.GetIndexByCellText(fpSpreadOR.ActiveSheet, "序号", ref rowIndex, ref columnIndex);
            Function.GetRowIndexByCellText(fpSpreadOR.ActiveSheet, "综合评价结论", true, ref calcRow);
            //设置开始的设置值
            rowIndex = rowIndex + 1;
            // Each page restarts at this row and column once nine items have been written.
            int fromRow = rowIndex;
            int fromColumn = columnIndex;
            int sort = 0;
            // The page count is the ceiling of checked items over nine: 20 checked gives 2 pages
            // plus 1 for the remainder of 2, so 3 pages; none checked gives 0.
            int pageCount = lvOriginalRecord.CheckedItems.Count / 9;
            if (lvOriginalRecord.CheckedItems.Count % 9 > 0)
            {
                pageCount++;
            }

            // ClearRecord has already cut the sheets down to one, so this branch only runs when
            // nothing is checked, and Math.Max keeps that single sheet (1 minus max(0,1) removes
            // none).
            if (fpSpreadOR.Sheets.Count > pageCount)
            {
                int removeCount = fpSpreadOR.Sheets.Count - Math.Max(pageCount, 1);
                for (int i = 0; i < removeCount; i++)
                {
                    fpSpreadOR.Sheets.RemoveAt(fpSpreadOR.Sheets.Count - 1);
                }
            }
            else
            {
                int ksheetcount = pageCount - fpSpreadOR.Sheets.Count;
                // Extra pages are clones of the first sheet, so they carry its layout, engineering
                // info and just-cleared rows; names start at 第2页 because one sheet remains.
                int sheetPageIndex = 2;//从第二页开始
                for (int i = 0; i < ksheetcount; i++)
                {
                    SheetView sheetview = fpSpreadOR.Sheets[0].Clone();
                    sheetview.SheetName = string.Format("第{0}页", sheetPageIndex.ToString());
                    sheetPageIndex++;
                    fpSpreadOR.Sheets.Add(sheetview);
                    // The count is read after Add, so the second sheet is numbered "002", the
                    // third "003".
                    SetBindNumber(sheetview, sheetview.FpSpread.Sheets.Count.ToString("d3"));
                }
            }

            int sheetIndex = 0;

            #region 填写基本信息
            // Each checked item fills one record row in this order: running number, standard
            // number from Tag, item name from SubItems[2], blank part type, CheckAcceptBase,
            // BuildBase, blank point count and blank design requirement. SubItems[2] is the
            // ItemName column added by LoadDictItem.
            foreach (ListViewItem item in lvOriginalRecord.CheckedItems)
            {
                columnIndex = fromColumn;
                sort++;
                //序号
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = sort.ToString();
                // Moving right by ColumnSpan skips merged cells, e.g. a number cell spanning
                // columns 1-2 sends the next value to column 3.
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //国标号
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = item.Tag.ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //项目名称
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = item.SubItems[2].Text;
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //主控或一般项目
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = string.Empty;
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //验收基层
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = CheckAcceptBase;
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //施工基层
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = BuildBase;
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //实测抽查点数
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = string.Empty;
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //设计要求
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = string.Empty;
                // Subtracting one and then incrementing moves down by the RowSpan of the last
                // cell, so a record occupying a two-row merge advances two rows.
                rowIndex = rowIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].RowSpan - 1;
                rowIndex++;

                // After items 9, 18, and so on, writing returns to the first record row of the
                // next sheet; item 10 lands on sheet index 1.
                if (sort % 9 == 0)
                {
                    rowIndex = fromRow;
                    sheetIndex++;
                }
            } 
            #endregion 
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the record rows.
            Close();
        }

        /// <summary>
        /// 清空原始记录
        /// </summary>
        private void tsbClearRecord_Click(object sender, EventArgs e)
        {
            // Only the sheets change here; stored rows stay in the data file until the form closes
            // and saves over them.
            ClearRecord();
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null, which string.Format renders as empty text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 加载国标信息
        /// </summary>
        private void LoadDictItem()
        {
            // LibraryID is compared as a bare value and the template ID inside quotes.
            string sql = string.Format("select * from DictOriginalRecord2GBTable where LibraryID={0} and templetTableId='{1}'",m_LibraryID, EscapeSqlText(m_TempletID));
            DataTable dt = m_IDBLibrfile.Query(sql);
            ListViewItem item;
            foreach (DataRow row in dt.Rows)
            {
                // Subitem layout: the Text column is left blank for the checkbox, [1] holds the
                // type and [2] the name that generation reads, and [3] and [4] hold a fixed "1"
                // for the minimum and actual counts. Tag keeps GBTableNO, which is written as the
                // standard number.
                item = new ListViewItem();
                item.Text = "";
                item.SubItems.Add(row["ItemType"].ToString());
                item.SubItems.Add(row["ItemName"].ToString());
                item.SubItems.Add("1");
                item.SubItems.Add("1");
                item.Tag = row["GBTableNO"].ToString();
                this.lvOriginalRecord.Items.Add(item);
            }

            // Every loaded item starts checked, reusing the select-all handler with null
            // arguments.
            tsbSelectAll_Click(null, null);
        }

        /// <summary>
        /// 显示原始记录
        /// </summary>
        private void ShowOriginalRecord()
        {
            // The title and label values are written before any sheet is added, so cloned pages
            // made below inherit them from the first sheet.
            fpSpreadOR.ActiveSheet.SetValue(1, 3, CheckoutTitle);
            //设置分部，子分部,分项，系统，子系统
            Function.SetCellTextByPrevCellText(fpSpreadOR.ActiveSheet, this.PartSubPartItem, new string[] { "分部", "子分部", "分项", "系统", "子系统" });
            //设置检验批编号
            Function.SetCellTextByPrevCellText(fpSpreadOR.ActiveSheet, "检验批编号", this.CheckoutNO);
            //从文档中读取记录
            string sql = string.Format("select * from OriginalRecord where UserTableInfoID='{0}'", EscapeSqlText(m_userTable.UserTableInfoID));
            // The query has no ORDER BY, so rows are placed in whatever order the data file
            // returns them.
            DataTable dt = m_IDBDatafile.Query(sql);
            // With no stored rows, the template keeps only its header values and its current
            // sheets.
            if (dt == null || dt.Rows.Count == 0) return;

            // Same nine-rows-per-page layout as generation; at least one row exists here, so
            // pageCount is at least 1 and the removal below always leaves one sheet.
            int pageLineCount = 9;
            int pageCount = dt.Rows.Count / pageLineCount;
            if (dt.Rows.Count % pageLineCount > 0)
            {
                pageCount++;
            }

            //删除多余的页或添加所需的页
            if (fpSpreadOR.Sheets.Count > pageCount)
            {
                int removeCount = fpSpreadOR.Sheets.Count - pageCount;
                for (int i = 0; i < removeCount; i++)
                {
                    fpSpreadOR.Sheets.RemoveAt(fpSpreadOR.Sheets.Count - 1);
                }
            }
            else
            {
                int ksheetcount = pageCount - fpSpreadOR.Sheets.Count;
                // Added pages are cloned from the first sheet and named from 第2页 upward, numbered
                // by the sheet count after each Add.
                int sheetPageIndex = 2;
                for (int i = 0; i < ksheetcount; i++)
                {
                    SheetView sheetview = fpSpreadOR.Sheets[0].Clone();
                    sheetview.SheetName = string.Format("第{0}页", sheetPageIndex.ToString());
                    sheetPageIndex++;
                    fpSpreadOR.Sheets.Add(sheetview);
                    SetBindNumber(sheetview, sheetview.FpSpread.Sheets.Count.ToString("d3"));
                }
            }

            int rowIndex = -1;
            int columnIndex = -1;
            //获得“序号”的行和列
            Function.GetIndexByCellText(fpSpreadOR.ActiveSheet, "序号", ref rowIndex, ref columnIndex);
            //设置开始的设置值
            int sort = 1;
            rowIndex = rowIndex + 1;
            int fromColumn = columnIndex;
            int fromRow = rowIndex;

            #region 重新填写值
            //重新填写值 
            int cursort = 0;
            // sheetIndex follows cursort / 9, so stored row 9 (zero-based) moves to sheet 1 and
            // resets rowIndex to the first record row.
            int sheetIndex = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (sheetIndex != cursort / pageLineCount)
                {
                    rowIndex = fromRow;
                    sheetIndex = cursort / pageLineCount;
                }

                // Field order SortID, CheckAcceptNO, CheckTestItem, CheckTestPart, CheckAcceptFix,
                // BuildFix, CheckTestRecord, Notice must match the column order SaveOriginalRecord
                // reads.
                columnIndex = fromColumn;
                //序号
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["SortID"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //国标号
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["CheckAcceptNO"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //项目名称
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["CheckTestItem"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //主控或一般项目
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["CheckTestPart"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //验收基层
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["CheckAcceptFix"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //施工基层
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["BuildFix"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //实测抽查点数
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["CheckTestRecord"].ToString();
                columnIndex = columnIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].ColumnSpan;
                //设计要求
                fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].Value = dr["Notice"].ToString();
                // Only restored rows get the fixed height of 85; generation leaves heights as the
                // template has them.
                fpSpreadOR.Sheets[sheetIndex].Rows[rowIndex].Height = 85;
                sort++;
                // Moves down by the RowSpan of the last cell, the same step SaveOriginalRecord
                // uses when reading back.
                rowIndex = rowIndex + fpSpreadOR.Sheets[sheetIndex].Cells[rowIndex, columnIndex].RowSpan;

                cursort++;
            }
            #endregion
        }

        /// <summary>
        /// 保存原始记录
        /// </summary>
        private void SaveOriginalRecord()
        {
            OriginalRecord ro = new OriginalRecord(m_IDBDatafile);
            // Every stored row for this user table is removed before reinserting, and the Delete
            // result is not checked.
            bool result = ro.Delete(m_userTable.UserTableInfoID);

            for (int i = 0; i < fpSpreadOR.Sheets.Count; i++)
            {
                int rowIndex = -1;
                int columnIndex = -1;
                //获得“序号”的行和列
                Function.GetIndexByCellText(fpSpreadOR.Sheets[i], "序号", ref rowIndex, ref columnIndex);
                // A sheet without a "序号" header ends the whole save, so sheets after it are not
                // written.
                if (rowIndex == -1 || columnIndex == -1) return;

                //设置开始的设置值
                rowIndex = rowIndex + 1;
                int fromColumn = columnIndex;

                //保存数据内容 
                for (int j = 0; j < 9; j++)
                {
                    columnIndex = fromColumn;
                    // Each saved row gets a new GUID, because the previous rows were deleted
                    // above.
                    OriginalRecord tro = new OriginalRecord(m_IDBDatafile);
                    //ID
                    tro.OriginalRecordID = Guid.NewGuid().ToString();
                    //从用户表格中来
                    tro.UserTableInfoID = m_userTable.UserTableInfoID;
                    //序号 
                    tro.SortID = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    // An empty number cell ends reading on this sheet, so rows below a blank row
                    // on the same page are not saved; at most nine rows are read per sheet.
                    if (tro.SortID == string.Empty)
                    {
                        break;
                    }

                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //国标号
                    tro.CheckAcceptNO = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //项目名称
                    tro.CheckTestItem = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;

                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //主控或一般项目
                    tro.CheckTestPart = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //验收基层
                    tro.CheckAcceptFix = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;

                    //施工基层
                    tro.BuildFix = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //实测抽查点数
                    tro.CheckTestRecord = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    columnIndex = columnIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].ColumnSpan;
                    //设计要求
                    tro.Notice = fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].Text;
                    bool rlt = tro.Save();
                    // Steps down by the RowSpan of the last cell, matching the step used when rows
                    // are shown.
                    rowIndex = rowIndex + fpSpreadOR.Sheets[i].Cells[rowIndex, columnIndex].RowSpan;
                }
            }
        }

        /// <summary>
        /// 清空表中的边框
        /// </summary>
        private void ClearGridLine()
        {
            // Affects only the active sheet; one GridLine of type None is used for both
            // directions.
            GridLine gridline = new GridLine(GridLineType.None);
            fpSpreadOR.ActiveSheet.VerticalGridLine = gridline;
            fpSpreadOR.ActiveSheet.HorizontalGridLine = gridline;
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        private void ClearRecord()
        {
            //删除多余的页
            if (fpSpreadOR.Sheets.Count > 1)
            {
                // Removes every sheet but the first, so only sheet 0's rows are cleared below.
                int removeCount = fpSpreadOR.Sheets.Count - 1;
                for (int i = 0; i < removeCount; i++)
                {
                    fpSpreadOR.Sheets.RemoveAt(fpSpreadOR.Sheets.Count - 1);
                }
            }
            int RowIndex = -1;
            int ColumnIndex = -1;
            int CalRow = -1;
            //获得“序号”的行和列
            Function.GetIndexByCellText(fpSpreadOR.ActiveSheet, "序号", ref RowIndex, ref ColumnIndex);
            // Rows are blanked from the row below "序号" up to the row before "综合评价结论"; if that text
            // is not found, CalRow stays -1 and nothing is cleared.
            Function.GetRowIndexByCellText(fpSpreadOR.ActiveSheet, "综合评价结论", true, ref CalRow);
            //设置开始的设置值
            RowIndex = RowIndex + 1;
            int FromColumn = ColumnIndex;
            int SheetIndex = 0;
            // Steps one row at a time rather than by RowSpan, so every row in the band is blanked,
            // including rows inside a vertical merge.
            for (int i = RowIndex; i < CalRow; i++)
            {
                ColumnIndex = FromColumn;
                //序号
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //国标号
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //项目名称
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //主控或一般项目
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //验收基层
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //施工基层
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //实测抽查点数
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
                ColumnIndex = ColumnIndex + fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].ColumnSpan;
                //设计要求
                fpSpreadOR.Sheets[SheetIndex].Cells[i, ColumnIndex].Value = string.Empty;
            }
        }
        #region 打印及导出

        /// <summary>
        /// 打印
        /// </summary>
        private void PrintTable()
        {
            // The print form is created once and reused until disposed; it is refreshed with the
            // template and reloaded on every call.
            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(fpSpreadOR, m_TempletTable,UserRight);
            }
            m_PrintForm.RefreshTempletTable(m_TempletTable);
            m_PrintForm.PrintFormLoad(null);
            m_PrintForm.Show(this.ParentForm);
            m_PrintForm.BringToFront();
            // Centers on this form's size after showing, e.g. a 1000x800 form and a 400x300 print
            // form give (300, 250).
            m_PrintForm.Location = new Point(this.Width / 2 - m_PrintForm.Width / 2,
                   this.Height / 2 - m_PrintForm.Height / 2);
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void PreviewTable()
        {
            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(fpSpreadOR, m_TempletTable, UserRight);
            }
            m_PrintForm.RefreshTempletTable(m_TempletTable);
            m_PrintForm.PrintFormLoad(null);
            // Preview goes straight to PrintSheet with the preview flag and does not show the
            // print form.
            m_PrintForm.PrintSheet(fpSpreadOR, true);
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Without full rights, as judged by IsRightFull, the click does nothing and shows no
            // message.
            if (!Function.IsRightFull(UserRight)) return;
            PrintTable();
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void tspPreview_Click(object sender, EventArgs e)
        {
            if (!Function.IsRightFull(UserRight)) return;
            PreviewTable();
        }

        /// <summary>
        /// 当前的系统设置
        /// </summary>
        public LocalSystemSet SystemSet { get; set; }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbOutput_Click(object sender, EventArgs e)
        {
            if (!Function.IsRightFull(UserRight)) return;
            // SystemSet must be assigned before export, because its default save path is read
            // here.
            Function.Export(this.fpSpreadOR, SystemSet.SaveAsETCDefaultPath, string.Empty);
        }
        #endregion

        /// <summary>
        /// 当列表页面发生改变的时候
        /// </summary>
        private void lvOriginalRecord_Resize(object sender, EventArgs e)
        {
            // The name column takes the width left after the four fixed columns and a 10-pixel
            // margin, e.g. a 350-wide list with fixed columns of 230 gives it 110.
            int fixColumnWidth = lvOriginalRecord.Columns[0].Width + lvOriginalRecord.Columns[1].Width + lvOriginalRecord.Columns[3].Width + lvOriginalRecord.Columns[4].Width;
            lvOriginalRecord.Columns[2].Width = lvOriginalRecord.Width - fixColumnWidth - 10;
        }

        private void lvOriginalRecord_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void fpSpreadOR_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The cell comes from the sheet active in the clicked view, at the clicked row and
            // column.
            Cell cell = e.View.Sheets[e.View.ActiveSheetIndex].Cells[e.Row, e.Column];
            if (cell.Tag != null)
            {
                string cellTag = cell.Tag.ToString();
                // info is the tag text after the first comma, e.g. "1,X" gives "X", and is passed
                // to the selector as its key.
                CellBindType celltype = Function.GetCellBindType(cellTag);
                //求出标记的主键
                string info = Function.GetAfterFirstCharString(cellTag, ",");
                //绑定审查人的处理
                if (celltype == CellBindType.EnginnerInfoExaminerName)
                {
                    frmSelectCSInfo frmSecale = new frmSelectCSInfo(Infotype.Examiner, m_IDBLocalfile, info);
                    if (frmSecale.ShowDialog(this) == DialogResult.OK)
                    {
                        // EditMode is switched on around the write and then restored; the value
                        // goes to the active cell, not to the cell variable.
                        bool oldmode = this.fpSpreadOR.EditMode;
                        this.fpSpreadOR.EditMode = true;
                        this.fpSpreadOR.ActiveSheet.ActiveCell.Value = frmSecale.SelectedText;
                        this.fpSpreadOR.ActiveSheet.ActiveCell.BackColor = Color.White;
                        this.fpSpreadOR.EditMode = oldmode;
                    }
                }
                //绑定检查人的处理
                else if (celltype == CellBindType.EnginnerInfoInspectorName)
                {
                    frmSelectCSInfo frmSecale = new frmSelectCSInfo(Infotype.Inspector, m_IDBLocalfile, info);
                    if (frmSecale.ShowDialog(this) == DialogResult.OK)
                    {
                        bool oldmode = this.fpSpreadOR.EditMode;
                        this.fpSpreadOR.EditMode = true;
                        this.fpSpreadOR.ActiveSheet.ActiveCell.Value = frmSecale.SelectedText;
                        this.fpSpreadOR.ActiveSheet.ActiveCell.BackColor = Color.White;
                        this.fpSpreadOR.EditMode = oldmode;
                    }
                }
                else if (celltype == CellBindType.EnginnerInfoSpreadTime)
                {
                    //检查日期赋值的问题
                    string datetimestr = cell.Text;
                    // Spaces are removed before parsing; if parsing fails, the picker keeps
                    // whatever date it already had.
                    string textValue = datetimestr.Replace(" ", string.Empty);
                    DateTime dtime;
                    bool result = DateTime.TryParse(textValue, out dtime);

                    // When a picker is already open it is only moved and given the new cell, and
                    // not shown again.
                    bool isvisible = false;
                    //如果已经显示的话就不显示了
                    if (frmdatetime == null || frmdatetime.IsDisposed)
                    {
                        frmdatetime = new frmSelectDateTime();
                    }
                    else
                    {
                        isvisible = true;
                    }
                    if (result)
                    {
                        frmdatetime.SelectedDateTime = dtime.ToString("yyyy年MM月dd日");
                    }
                    // m_MousePoint is the last position recorded by MouseMove, in spread
                    // coordinates, converted here to screen coordinates.
                    Point p = this.fpSpreadOR.PointToScreen(this.m_MousePoint);
                    frmdatetime.Cell = cell;
                    // The cell is switched to a text cell type before the picker works with it.
                    if (!(frmdatetime.Cell.CellType is TextCellType))
                    {
                        frmdatetime.Cell.CellType = new TextCellType();
                    }
                    if (!isvisible)
                    {
                        frmdatetime.Show(this);
                    }
                    // A picker that would pass the right edge is placed 1.5 picker widths from the
                    // working-area edge, e.g. width 200 on 1920 gives 1620; otherwise it is
                    // centered on the mouse.
                    if (p.X + frmdatetime.Width > Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        frmdatetime.Left = Screen.PrimaryScreen.WorkingArea.Width - frmdatetime.Width - frmdatetime.Width / 2;
                    }
                    else
                    {
                        frmdatetime.Left = p.X - frmdatetime.Width / 2;
                    }
                    // Sits above the mouse by its own height plus the cell row's height.
                    frmdatetime.Top = p.Y - frmdatetime.Height - Convert.ToInt32(cell.Row.Height);
                }

            }
        }
        /// <summary>
        /// 保存鼠标位置
        /// </summary>
        private Point m_MousePoint = new Point();
        /// <summary>
        /// Records every move so a later double-click can place the date picker near the pointer.
        /// </summary>
        private void fpSpreadOR_MouseMove(object sender, MouseEventArgs e)
        {
            m_MousePoint = e.Location;
        }


    }
}
