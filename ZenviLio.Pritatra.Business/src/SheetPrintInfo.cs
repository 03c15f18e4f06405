/*
 * Holds the page setup for one sheet of a template table and persists it in the SheetPrintInfo
 * table of the database handed to the constructor. A new object gets a fresh GUID and the property
 * defaults. An object built from a DataRow reads every column back, including the stored id.
 * GetPrintInfo turns the stored values into a FarPoint Spread PrintInfo, converting millimetre
 * margins and looking the paper size up among the default printer's paper sizes. Save inserts a
 * new row, Update rewrites the settings of the row with the same SheetPrintInfoID, and Delete
 * removes it; each reports whether a row was affected.
 */
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 页设置
    /// </summary>
    [Serializable]
    public class SheetPrintInfo
    {
        #region [    Field    ]
        /// <summary>
        /// Database handle for Save, Update and Delete; it is set only by the constructors and has
        /// no property.
        /// </summary>
        private IDataBase m_IDBLibrfile;
        #endregion

        #region [    Property    ]
        /// <summary>
        /// 页设置ID
        /// </summary>
        public string SheetPrintInfoID { get; set; }

        /// <summary>
        /// 库ID
        /// </summary>
        public string LibraryID { get; set; }

        /// <summary>
        /// 表ID
        /// </summary>
        public string TempletTableID { get; set; }

        /// <summary>
        /// Sheet索引
        /// </summary>
        public int SheetIndex { get; set; } = 0;

        /// <summary>
        /// pageSize
        /// </summary>
        public PaperSizeType PaperType { get; set; } = PaperSizeType.A4;
        /// <summary>
        /// Raw text of the PaperSize column from the last row read by ApplyPrintInfoData; nothing
        /// else reads it.
        /// </summary>
        private string _papertype;

        /// <summary>
        /// 纸张方向
        /// </summary>
        public PrintOrientation PrintOrientation { get; set; } = PrintOrientation.Portrait;

        /// <summary>
        /// 左边距 单位毫米
        /// </summary>
        public int PrintLeft { get; set; } = 20;

        /// <summary>
        /// 右边距 单位毫米
        /// </summary>
        public int PrintRight { get; set; } = 10;

        /// <summary>
        /// 顶部边距 单位毫米
        /// </summary>
        public int PrintTop { get; set; } = 15;

        /// <summary>
        /// 底部边距 单位毫米
        /// </summary>
        public int PrintBottom { get; set; } = 15;

        /// <summary>
        /// 智能打印变量
        /// </summary>
        public bool UseSmartPrint { get; set; } = false;

        /// <summary>
        /// 打印页面缩放变量
        /// </summary>
        public float ZoomFactor { get; set; } = 1;

        /// <summary>
        /// 页数CS变量（垂直页数）
        /// </summary>
        public int SmartPrintPagesTall { get; set; } = 1;

        /// <summary>
        /// 页数RZ变量（水平页数）
        /// </summary>
        public int SmartPrintPagesWide { get; set; } = 1;

        /// <summary>
        /// 水平居中 变量
        /// </summary>
        public bool HorizontalCenter { get; set; } = true;

        /// <summary>
        /// 垂直居中 变量
        /// </summary>
        public bool VerticalCenter { get; set; } = true;

        /// <summary>
        /// 打印页顺序 变量
        /// </summary>
        public PrintPageOrder PageOrder { get; set; } = PrintPageOrder.DownThenOver;

        /// <summary>
        /// 打印类型 变量
        /// </summary>
        public PrintType PrintType { get; set; } = PrintType.All;

        /// <summary>
        /// 起始页 变量
        /// </summary>
        public int PageStart { get; set; } = 0;

        /// <summary>
        /// 结束页 变量
        /// </summary>
        public int PageEnd { get; set; }

        /// <summary>
        /// 首行变量
        /// </summary>
        public bool ShowColumnHeaders { get; set; } = false;

        /// <summary>
        /// 首列变量
        /// </summary>
        public bool ShowRowHeaders { get; set; } = false;

        /// <summary>
        /// 网格变量
        /// </summary>
        public bool ShowGrid { get; set; } = false;

        /// <summary>
        /// 边框变量
        /// </summary>
        public bool ShowBorder { get; set; } = false;

        /// <summary>
        /// 阴影变量
        /// </summary>
        public bool ShowShadows { get; set; } = true;

        /// <summary>
        /// 颜色变量
        /// </summary>
        public bool ShowColor { get; set; } = true;

        /// <summary>
        /// 是否按工作表需打印的最大行列
        /// </summary>
        public bool UseMax { get; set; } = true;

        /// <summary>
        /// 最佳列宽
        /// </summary>
        public bool BestFitCols { get; set; } = false;

        /// <summary>
        /// 单元格批注打印形式
        /// </summary>
        public PrintNotes PrintNotes { get; set; } = PrintNotes.None;
        #endregion

        #region [    Construct    ]
        /// <summary>
        /// Creates settings for a new sheet with a fresh GUID and the property defaults: A4,
        /// portrait, margins 20/10/15/15 mm, zoom 1, and both centering flags on. LibraryID and
        /// TempletTableID stay null until the caller assigns them.
        /// </summary>
        public SheetPrintInfo(IDataBase IDBLibrfile)
        {
            SheetPrintInfoID = Guid.NewGuid().ToString();
            m_IDBLibrfile = IDBLibrfile;
        }

        public SheetPrintInfo(DataRow RowTemplettableSheetPrintInfo, IDataBase IDBLibrfile)
        {
            // This GUID is only temporary: ApplyPrintInfoData overwrites it with the row's
            // SheetPrintInfoID, so a loaded object keeps its stored identity and Update and Delete
            // target the existing row.
            SheetPrintInfoID = Guid.NewGuid().ToString();
            m_IDBLibrfile = IDBLibrfile;
            //数据库获取页设置信息
            ApplyPrintInfoData(RowTemplettableSheetPrintInfo);
        }
        #endregion

        #region [    Private    ]
        /// <summary>
        /// Copies every column of a SheetPrintInfo row into the properties. Each value goes through
        /// ToString first, so a DBNull turns into an empty string and the numeric conversions then
        /// throw FormatException; a missing column makes the DataRow indexer throw. An exception
        /// leaves only the properties before that column assigned.
        /// </summary>
        private void ApplyPrintInfoData(DataRow row)
        {
            SheetPrintInfoID = row["SheetPrintInfoID"].ToString();
            LibraryID = row["LibraryID"].ToString();
            TempletTableID = row["TempletTableID"].ToString();
            SheetIndex = Convert.ToInt32(row["SheetIndex"].ToString());
            // The PaperSize column is accepted either as a number or as a paper name.
            _papertype = row["PaperSize"].ToString();
            int num;
            // Numeric text is cast straight to PaperSizeType with no range check, so an undefined
            // number becomes an enum value outside the named members.
            if(int.TryParse(_papertype,out num))
            {
                PaperType = (PaperSizeType)num;
            }
            else
            {
                // Only the exact, case-sensitive names "A4" and "A3" are recognised; for example
                // "a4" or "Letter" becomes PaperSizeType.None, which GetPrintInfo turns into a
                // null paper size.
                if (_papertype == "A4")
                {
                    PaperType = PaperSizeType.A4;
                }
                else if(_papertype=="A3")
                {
                    PaperType = PaperSizeType.A3;
                }
                else
                {
                    PaperType = PaperSizeType.None;
                }
            }
            // Enum columns are cast from their integer text without checking that the value is a
            // defined member.
            PrintOrientation = (PrintOrientation)Convert.ToInt32(row["PrintOrientation"].ToString());
            PrintLeft = Convert.ToInt32(row["PrintLeft"].ToString());
            PrintRight = Convert.ToInt32(row["PrintRight"].ToString());
            PrintTop = Convert.ToInt32(row["PrintTop"].ToString());
            PrintBottom = Convert.ToInt32(row["PrintBottom"].ToString());
            // A flag is true only when its text is exactly "1"; "0", "True", or the empty string
            // from a DBNull all read as false.
            UseSmartPrint = row["UseSmartPrint"].ToString() == "1";
            // Convert.ToSingle(string) parses with the current culture, so the decimal separator
            // expected in the text follows the machine's regional settings.
            ZoomFactor = Convert.ToSingle(row["ZoomFactor"].ToString());
            SmartPrintPagesTall = Convert.ToInt32(row["SmartPrintPagesTall"].ToString());
            SmartPrintPagesWide = Convert.ToInt32(row["SmartPrintPagesWide"].ToString());
            HorizontalCenter = row["HorizontalCenter"].ToString() == "1";
            VerticalCenter = row["VerticalCenter"].ToString() == "1";
            PageOrder = (PrintPageOrder)Convert.ToInt32(row["PageOrder"].ToString());
            PrintType = (PrintType)Convert.ToInt32(row["PrintType"].ToString());
            PageStart = Convert.ToInt32(row["PageStart"].ToString());
            PageEnd = Convert.ToInt32(row["PageEnd"].ToString());
            ShowColumnHeaders = row["ShowColumnHeaders"].ToString() == "1";
            ShowRowHeaders = row["ShowRowHeaders"].ToString() == "1";
            ShowGrid = row["ShowGrid"].ToString() == "1";
            ShowBorder = row["ShowBorder"].ToString() == "1";
            ShowShadows = row["ShowShadows"].ToString() == "1";
            ShowColor = row["ShowColor"].ToString() == "1";
            UseMax = row["UseMax"].ToString() == "1";
            BestFitCols = row["BestFitCols"].ToString() == "1";
            PrintNotes = (PrintNotes)Convert.ToInt32(row["PrintNotes"].ToString());
        }

        /// <summary>
        /// Only A3 and A4 are mapped to printer paper names; None and every other value give null
        /// without querying the printer.
        /// </summary>
        private PaperSize GetPaperSize(PaperSizeType Papertype)
        {
            if (Papertype == PaperSizeType.A3)
            {
                return GetPaperSize("A3");
            }
            else if (Papertype == PaperSizeType.A4)
            {
                return GetPaperSize("A4");
            }
            else return null;
        }

        /// <summary>
        /// Searches the paper sizes of the default printer, which a new PrintDocument targets, for
        /// an entry whose PaperName equals the given name.
        /// </summary>
        private PaperSize GetPaperSize(string PaperName)
        {
            PrintDocument pd = new PrintDocument();
            // Stays null when no installed paper size matches, so callers must accept a null
            // result.
            PaperSize paperSize = null;
            // Without an installed printer there is no list of sizes to search (Mono throws).
            if (!pd.PrinterSettings.IsValid) return null;
            foreach (PaperSize paper in pd.PrinterSettings.PaperSizes)
            {
                // string.Compare is case-sensitive, so "A4" does not match "a4"; the loop stops at
                // the first match.
                if (string.Compare(PaperName, paper.PaperName) == 0)
                {
                    paperSize = paper;
                    break;
                }
            }
            return paperSize;
        }
        #endregion

        #region [    Protroct    ]

        #endregion

        #region [    Public    ]

        /// <summary>
        /// 工作表的打印信息（SheetPrintInfo对象）
        /// </summary>
        public PrintInfo GetPrintInfo()
        {
            // Builds a new FarPoint PrintInfo on each call from the current property values;
            // nothing is cached, so property changes show up on the next call.
            PrintInfo pri = new PrintInfo();
            // May be null when the paper type is not A3 or A4, when no printer is installed, or
            // when the printer lists no size with that exact name.
            pri.PaperSize=GetPaperSize(PaperType);
            pri.Orientation=PrintOrientation;
            // Margins are kept in millimetres; each is passed through
            // Function.MillimetersToInchP100 and converted to an int for PrintMargin.
            pri.Margin = new PrintMargin()
            {
                Left = Convert.ToInt32(Function.MillimetersToInchP100(PrintLeft)),
                Right = Convert.ToInt32(Function.MillimetersToInchP100(PrintRight)),
                Top = Convert.ToInt32(Function.MillimetersToInchP100(PrintTop)),
                Bottom = Convert.ToInt32(Function.MillimetersToInchP100(PrintBottom))
            };
            pri.UseSmartPrint = UseSmartPrint;
            pri.ZoomFactor = ZoomFactor;
            pri.SmartPrintPagesTall = SmartPrintPagesTall;
            pri.SmartPrintPagesWide = SmartPrintPagesWide;
            // The two flags combine into one Centering value: both on gives Both, only
            // HorizontalCenter gives Horizontal, only VerticalCenter gives Vertical, and neither
            // gives None. With the defaults both are true, so new settings print centred both
            // ways.
            if (HorizontalCenter && VerticalCenter)
            {
                pri.Centering = Centering.Both;
            }
            else if (HorizontalCenter)
            {
                pri.Centering = Centering.Horizontal;
            }
            else if (VerticalCenter)
            {
                pri.Centering = Centering.Vertical;
            }
            else
            {
                pri.Centering = Centering.None;
            }
            // The remaining settings are copied unchanged, including PageStart and PageEnd, which
            // are not checked against each other here.
            pri.PageOrder = PageOrder;
            pri.PrintType = PrintType;
            pri.PageStart = PageStart;
            pri.PageEnd = PageEnd;
            pri.ShowColumnHeaders = ShowColumnHeaders;
            pri.ShowRowHeaders = ShowRowHeaders;
            pri.ShowGrid = ShowGrid;
            pri.ShowBorder = ShowBorder;
            pri.ShowShadows = ShowShadows;
            pri.ShowColor = ShowColor;
            pri.UseMax = UseMax;
            pri.BestFitCols = BestFitCols;
            pri.PrintNotes = PrintNotes;
            return pri;
        }

        /// <summary>
        /// 保存打印设置
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Always inserts a new row keyed by the current SheetPrintInfoID, so already stored
            // settings are changed with Update instead. Returns true when the insert affected a
            // row.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder sqlBuilder = new StringBuilder();
            StringBuilder paraBuilder = new StringBuilder();
            StringBuilder valueBuilder = new StringBuilder();
            // {0} is filled with the column list and {1} with the matching placeholder list by
            // string.Format below.
            sqlBuilder.Append("insert into SheetPrintInfo({0}) values({1})");

            // Columns and placeholders are appended in pairs in the same order, and every entry
            // except the last ends with a comma. A new column must follow that pattern and get a
            // parameter below.
            paraBuilder.Append("SheetPrintInfoID,");
            valueBuilder.Append("@SheetPrintInfoID,");
            paraBuilder.Append("LibraryID,");
            valueBuilder.Append("@LibraryID,");
            paraBuilder.Append("TempletTableID,");
            valueBuilder.Append("@TempletTableID,");
            paraBuilder.Append("SheetIndex,");
            valueBuilder.Append("@SheetIndex,");
            paraBuilder.Append("PaperSize,");
            valueBuilder.Append("@PaperSize,");
            paraBuilder.Append("PrintOrientation,");
            valueBuilder.Append("@PrintOrientation,");
            paraBuilder.Append("PrintLeft,");
            valueBuilder.Append("@PrintLeft,");
            paraBuilder.Append("PrintRight,");
            valueBuilder.Append("@PrintRight,");
            paraBuilder.Append("PrintTop,");
            valueBuilder.Append("@PrintTop,");
            paraBuilder.Append("PrintBottom,");
            valueBuilder.Append("@PrintBottom,");
            paraBuilder.Append("UseSmartPrint,");
            valueBuilder.Append("@UseSmartPrint,");
            paraBuilder.Append("ZoomFactor,");
            valueBuilder.Append("@ZoomFactor,");
            paraBuilder.Append("SmartPrintPagesTall,");
            valueBuilder.Append("@SmartPrintPagesTall,");
            paraBuilder.Append("SmartPrintPagesWide,");
            valueBuilder.Append("@SmartPrintPagesWide,");
            paraBuilder.Append("HorizontalCenter,");
            valueBuilder.Append("@HorizontalCenter,");
            paraBuilder.Append("VerticalCenter,");
            valueBuilder.Append("@VerticalCenter,");
            paraBuilder.Append("PageOrder,");
            valueBuilder.Append("@PageOrder,");
            paraBuilder.Append("PrintType,");
            valueBuilder.Append("@PrintType,");
            paraBuilder.Append("PageStart,");
            valueBuilder.Append("@PageStart,");
            paraBuilder.Append("PageEnd,");
            valueBuilder.Append("@PageEnd,");
            paraBuilder.Append("ShowColumnHeaders,");
            valueBuilder.Append("@ShowColumnHeaders,");
            paraBuilder.Append("ShowRowHeaders,");
            valueBuilder.Append("@ShowRowHeaders,");
            paraBuilder.Append("ShowGrid,");
            valueBuilder.Append("@ShowGrid,");
            paraBuilder.Append("ShowBorder,");
            valueBuilder.Append("@ShowBorder,");
            paraBuilder.Append("ShowShadows,");
            valueBuilder.Append("@ShowShadows,");
            paraBuilder.Append("ShowColor,");
            valueBuilder.Append("@ShowColor,");
            paraBuilder.Append("UseMax,");
            valueBuilder.Append("@UseMax,");
            paraBuilder.Append("BestFitCols,");
            valueBuilder.Append("@BestFitCols,");
            // Last pair, written without a trailing comma so both lists close cleanly.
            paraBuilder.Append("PrintNotes");
            valueBuilder.Append("@PrintNotes");
            // Parameters are matched to placeholders by name; there is one for each of the 29
            // columns.
            parameters.Add(new SQLiteParameter("@SheetPrintInfoID", SheetPrintInfoID));
            parameters.Add(new SQLiteParameter("@LibraryID", LibraryID));
            parameters.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            parameters.Add(new SQLiteParameter("@SheetIndex", SheetIndex));
            // The PaperSize column stores the PaperType property, and ApplyPrintInfoData reads it
            // back from the same column.
            parameters.Add(new SQLiteParameter("@PaperSize", PaperType));
            parameters.Add(new SQLiteParameter("@PrintOrientation", PrintOrientation));
            parameters.Add(new SQLiteParameter("@PrintLeft", PrintLeft));
            parameters.Add(new SQLiteParameter("@PrintRight", PrintRight));
            parameters.Add(new SQLiteParameter("@PrintTop", PrintTop));
            parameters.Add(new SQLiteParameter("@PrintBottom", PrintBottom));
            parameters.Add(new SQLiteParameter("@UseSmartPrint", UseSmartPrint));
            parameters.Add(new SQLiteParameter("@ZoomFactor", ZoomFactor));
            parameters.Add(new SQLiteParameter("@SmartPrintPagesTall", SmartPrintPagesTall));
            parameters.Add(new SQLiteParameter("@SmartPrintPagesWide", SmartPrintPagesWide));
            parameters.Add(new SQLiteParameter("@HorizontalCenter", HorizontalCenter));
            parameters.Add(new SQLiteParameter("@VerticalCenter", VerticalCenter));
            parameters.Add(new SQLiteParameter("@PageOrder", PageOrder));
            parameters.Add(new SQLiteParameter("@PrintType", PrintType));
            parameters.Add(new SQLiteParameter("@PageStart", PageStart));
            parameters.Add(new SQLiteParameter("@PageEnd", PageEnd));
            parameters.Add(new SQLiteParameter("@ShowColumnHeaders", ShowColumnHeaders));
            parameters.Add(new SQLiteParameter("@ShowRowHeaders", ShowRowHeaders));
            parameters.Add(new SQLiteParameter("@ShowGrid", ShowGrid));
            parameters.Add(new SQLiteParameter("@ShowBorder", ShowBorder));
            parameters.Add(new SQLiteParameter("@ShowShadows", ShowShadows));
            parameters.Add(new SQLiteParameter("@ShowColor", ShowColor));
            parameters.Add(new SQLiteParameter("@UseMax", UseMax));
            parameters.Add(new SQLiteParameter("@BestFitCols", BestFitCols));
            parameters.Add(new SQLiteParameter("@PrintNotes", PrintNotes));
            // Yields "insert into SheetPrintInfo(SheetPrintInfoID,LibraryID,...,PrintNotes)
            // values(@SheetPrintInfoID,@LibraryID,...,@PrintNotes)".
            string sql = string.Format(sqlBuilder.ToString(), paraBuilder.ToString(), valueBuilder.ToString());
            return m_IDBLibrfile.ExecuteSql(sql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 更新表样打印设置信息 表样库
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // Rewrites the 25 print settings of the row whose SheetPrintInfoID matches, leaving
            // LibraryID, TempletTableID and SheetIndex as stored. Returns false when no row has
            // this id, for example for settings that were never saved.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append("Update SheetPrintInfo set ");
            sqlBuilder.Append("PaperSize=@PaperSize,");
            sqlBuilder.Append("PrintOrientation=@PrintOrientation,");
            sqlBuilder.Append("PrintLeft=@PrintLeft,");
            sqlBuilder.Append("PrintRight=@PrintRight,");
            sqlBuilder.Append("PrintTop=@PrintTop,");
            sqlBuilder.Append("PrintBottom=@PrintBottom,");
            sqlBuilder.Append("UseSmartPrint=@UseSmartPrint,");
            sqlBuilder.Append("ZoomFactor=@ZoomFactor,");
            sqlBuilder.Append("SmartPrintPagesTall=@SmartPrintPagesTall,");
            sqlBuilder.Append("SmartPrintPagesWide=@SmartPrintPagesWide,");
            sqlBuilder.Append("HorizontalCenter=@HorizontalCenter,");
            sqlBuilder.Append("VerticalCenter=@VerticalCenter,");
            sqlBuilder.Append("PageOrder=@PageOrder,");
            sqlBuilder.Append("PrintType=@PrintType,");
            sqlBuilder.Append("PageStart=@PageStart,");
            sqlBuilder.Append("PageEnd=@PageEnd,");
            sqlBuilder.Append("ShowColumnHeaders=@ShowColumnHeaders,");
            sqlBuilder.Append("ShowRowHeaders=@ShowRowHeaders,");
            sqlBuilder.Append("ShowGrid=@ShowGrid,");
            sqlBuilder.Append("ShowBorder=@ShowBorder,");
            sqlBuilder.Append("ShowShadows=@ShowShadows,");
            sqlBuilder.Append("ShowColor=@ShowColor,");
            sqlBuilder.Append("UseMax=@UseMax,");
            sqlBuilder.Append("BestFitCols=@BestFitCols,");
            // The last assignment has no trailing comma, since the where clause follows directly.
            sqlBuilder.Append("PrintNotes=@PrintNotes");
            sqlBuilder.Append(" where ");
            sqlBuilder.Append("SheetPrintInfoID=@SheetPrintInfoID");
            parameters.Add(new SQLiteParameter("@PaperSize", PaperType));
            parameters.Add(new SQLiteParameter("@PrintOrientation", PrintOrientation));
            parameters.Add(new SQLiteParameter("@PrintLeft", PrintLeft));
            parameters.Add(new SQLiteParameter("@PrintRight", PrintRight));
            parameters.Add(new SQLiteParameter("@PrintTop", PrintTop));
            parameters.Add(new SQLiteParameter("@PrintBottom", PrintBottom));
            parameters.Add(new SQLiteParameter("@UseSmartPrint", UseSmartPrint));
            parameters.Add(new SQLiteParameter("@ZoomFactor", ZoomFactor));
            parameters.Add(new SQLiteParameter("@SmartPrintPagesTall", SmartPrintPagesTall));
            parameters.Add(new SQLiteParameter("@SmartPrintPagesWide", SmartPrintPagesWide));
            parameters.Add(new SQLiteParameter("@HorizontalCenter", HorizontalCenter));
            parameters.Add(new SQLiteParameter("@VerticalCenter", VerticalCenter));
            parameters.Add(new SQLiteParameter("@PageOrder", PageOrder));
            parameters.Add(new SQLiteParameter("@PrintType", PrintType));
            parameters.Add(new SQLiteParameter("@PageStart", PageStart));
            parameters.Add(new SQLiteParameter("@PageEnd", PageEnd));
            parameters.Add(new SQLiteParameter("@ShowColumnHeaders", ShowColumnHeaders));
            parameters.Add(new SQLiteParameter("@ShowRowHeaders", ShowRowHeaders));
            parameters.Add(new SQLiteParameter("@ShowGrid", ShowGrid));
            parameters.Add(new SQLiteParameter("@ShowBorder", ShowBorder));
            parameters.Add(new SQLiteParameter("@ShowShadows", ShowShadows));
            parameters.Add(new SQLiteParameter("@ShowColor", ShowColor));
            parameters.Add(new SQLiteParameter("@UseMax", UseMax));
            parameters.Add(new SQLiteParameter("@BestFitCols", BestFitCols));
            parameters.Add(new SQLiteParameter("@PrintNotes", PrintNotes));
            // Binds the key for the where clause; the parameters above carry the new values.
            parameters.Add(new SQLiteParameter("@SheetPrintInfoID", SheetPrintInfoID));
            return m_IDBLibrfile.ExecuteSql(sqlBuilder.ToString(), parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 删除  页设置信息
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // Removes the row with this SheetPrintInfoID and returns false when no such row
            // exists; the object itself is unchanged, and Save would insert it again.
            string sql = "delete from SheetPrintInfo where SheetPrintInfoID=@SheetPrintInfoID";
            int num = m_IDBLibrfile.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@SheetPrintInfoID", SheetPrintInfoID) });
            return num > 0;
        }
        #endregion
    }
}
