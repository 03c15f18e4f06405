// 替代品：FpSpread 的 Excel 导入导出（OpenExcel / SaveExcel），经 NPOI 读写 .xls/.xlsx。
// 以 '<' 开头的流是本替代品自己的 XML（模板编辑器按“Excel”类型存原生格式），交给 Open。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using FarPoint.Excel;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.UserModel.Extensions;
using XlBorder = NPOI.SS.UserModel.BorderStyle;
using XlHAlign = NPOI.SS.UserModel.HorizontalAlignment;
using XlVAlign = NPOI.SS.UserModel.VerticalAlignment;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        public bool OpenExcel(string fileName)
        {
            return OpenExcel(fileName, ExcelOpenFlags.NoFlagsSet);
        }

        public bool OpenExcel(string fileName, ExcelOpenFlags flags)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                return OpenExcel(fs, flags);
            }
        }

        public bool OpenExcel(Stream stream)
        {
            return OpenExcel(stream, ExcelOpenFlags.NoFlagsSet);
        }

        /// <summary>
        /// flags is passed down to here but never read, so options such as DataOnly change nothing
        /// in this stub, unlike Spread, where they limit what is imported.
        /// </summary>
        public bool OpenExcel(Stream stream, ExcelOpenFlags flags)
        {
            if (!stream.CanSeek)
            {
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Position = 0;
                stream = ms;
            }
            // 跳过空白和 UTF-8 BOM 看第一个字节
            long start = stream.Position;
            int b;
            while ((b = stream.ReadByte()) >= 0 && (b <= ' ' || b == 0xEF || b == 0xBB || b == 0xBF))
            {
            }
            stream.Position = start;
            if (b == '<')
            {
                Open(stream);
                return true;
            }
            return new ExcelConverter().Read(this, stream);
        }

        /// <summary>
        /// flags is ignored and the format follows the file name: ".xls" in any letter case gives a
        /// BIFF workbook and any other extension gives .xlsx. Spread instead writes .xlsx only when
        /// flags include UseOOXMLFormat.
        /// </summary>
        public bool SaveExcel(string fileName, ExcelSaveFlags flags)
        {
            return new ExcelConverter().Write(this, fileName);
        }
    }
}

namespace FarPoint.Excel
{
    // 一次读或写用一个实例，缓存样式和字体（大表不会超出 Excel 的样式上限）
    internal class ExcelConverter
    {
        // Excel 边框线型 ↔ 线宽、虚线样式（下标一一对应；每种线宽的实线在前）
        private static readonly XlBorder[] m_XlBorders =
        {
            XlBorder.Thin, XlBorder.Medium, XlBorder.Thick, XlBorder.Dotted, XlBorder.Dashed, XlBorder.DashDot,
            XlBorder.DashDotDot, XlBorder.MediumDashed, XlBorder.MediumDashDot, XlBorder.MediumDashDotDot,
            XlBorder.Hair, XlBorder.Double, XlBorder.SlantedDashDot
        };
        private static readonly int[] m_Widths = { 1, 2, 3, 1, 1, 1, 1, 2, 2, 2, 1, 3, 2 };
        private static readonly DashStyle[] m_Dashes =
        {
            DashStyle.Solid, DashStyle.Solid, DashStyle.Solid, DashStyle.Dot, DashStyle.Dash, DashStyle.DashDot,
            DashStyle.DashDotDot, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot,
            DashStyle.Dot, DashStyle.Solid, DashStyle.DashDot
        };
        private static readonly BorderSide[] m_Sides = { BorderSide.LEFT, BorderSide.TOP, BorderSide.RIGHT, BorderSide.BOTTOM };
        // NPOI 换算列宽像素所用的字符宽度
        private const double CharWidth = 7.0017;

        private IWorkbook m_Wb;
        private readonly Dictionary<short, StyleInfo> m_Looks = new Dictionary<short, StyleInfo>();
        private readonly Dictionary<string, ICellStyle> m_Styles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> m_Fonts = new Dictionary<string, IFont>();

        public bool Read(FpSpread spread, Stream stream)
        {
            try
            {
                m_Wb = WorkbookFactory.Create(stream);
            }
            catch (Exception)
            {
                return false;   // 不是可识别的 Excel 文件，原表不动
            }
            List<SheetView> sheets = new List<SheetView>();
            for (int i = 0; i < m_Wb.NumberOfSheets; i++)
            {
                sheets.Add(ReadSheet(m_Wb.GetSheetAt(i)));
            }
            spread.EditMode = false;
            spread.Sheets.Clear();
            spread.Sheets.AddRange(sheets.ToArray());
            spread.ActiveSheetIndex = 0;
            spread.UndoManager.Clear();
            return true;
        }

        private SheetView ReadSheet(ISheet xs)
        {
            SheetView sv = new SheetView(xs.SheetName);
            int rows = 0, cols = 0;
            for (int r = 0; r <= xs.LastRowNum; r++)
            {
                IRow row = xs.GetRow(r);
                if (row != null)
                {
                    rows = r + 1;
                    cols = Math.Max(cols, row.LastCellNum);
                }
            }
            foreach (CellRangeAddress m in xs.MergedRegions)
            {
                rows = Math.Max(rows, m.LastRow + 1);
                cols = Math.Max(cols, m.LastColumn + 1);
            }
            sv.RowCount = Math.Max(1, rows);
            sv.ColumnCount = Math.Max(1, cols);
            for (int c = 0; c < sv.ColumnCount; c++)
            {
                sv.Columns[c].Width = (float)xs.GetColumnWidthInPixels(c);
                sv.Columns[c].Visible = !xs.IsColumnHidden(c);
            }
            for (int r = 0; r < sv.RowCount; r++)
            {
                IRow row = xs.GetRow(r);
                sv.Rows[r].Height = (row?.HeightInPoints ?? xs.DefaultRowHeightInPoints) * 96 / 72;
                sv.Rows[r].Visible = row == null || !row.ZeroHeight;
                if (row != null)
                {
                    foreach (ICell cell in row)
                    {
                        ReadCell(cell, sv.Cells[cell.RowIndex, cell.ColumnIndex]);
                    }
                }
            }
            foreach (CellRangeAddress m in xs.MergedRegions)
            {
                sv.AddSpanCell(m.FirstRow, m.FirstColumn, m.LastRow - m.FirstRow + 1, m.LastColumn - m.FirstColumn + 1);
                // Excel 把合并区的右、下边框记在边上各格（右下角格两边都有），Spread 用左上格的边框画整个合并区
                Cell anchor = sv.Cells[m.FirstRow, m.FirstColumn];
                ComplexBorder a = anchor.Border, rb = sv.Cells[m.LastRow, m.LastColumn].Border;
                if (a != null || rb != null)
                {
                    anchor.Border = new ComplexBorder(a?.Left, a?.Top, rb?.Right, rb?.Bottom);
                }
            }
            sv.Protect = xs.Protect;
            return sv;
        }

        private void ReadCell(ICell cell, Cell mc)
        {
            if (!m_Looks.TryGetValue(cell.CellStyle.Index, out StyleInfo s))
            {
                m_Looks[cell.CellStyle.Index] = s = ReadStyle(cell.CellStyle);
            }
            mc.Font = s.Font;
            mc.ForeColor = s.ForeColor;
            mc.BackColor = s.BackColor;
            mc.Border = s.Border;
            mc.HorizontalAlignment = s.HorizontalAlignment;
            mc.VerticalAlignment = s.VerticalAlignment;
            mc.Locked = s.Locked;
            if (s.CellType != null)
            {
                mc.CellType = s.CellType;
            }
            NPOI.SS.UserModel.CellType t = cell.CellType;
            if (t == NPOI.SS.UserModel.CellType.Formula)
            {
                t = cell.CachedFormulaResultType;
            }
            switch (t)
            {
                case NPOI.SS.UserModel.CellType.Numeric:
                    mc.Value = DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                    break;
                case NPOI.SS.UserModel.CellType.String:
                    string text = cell.StringCellValue;
                    mc.Value = text.Length == 0 ? null : text;
                    break;
                case NPOI.SS.UserModel.CellType.Boolean:
                    mc.Value = cell.BooleanCellValue;
                    break;
                case NPOI.SS.UserModel.CellType.Error:
                    mc.Value = FormulaError.ForInt(cell.ErrorCellValue).String;
                    break;
            }
            // 写值会清掉公式，公式在值之后写
            if (cell.CellType == NPOI.SS.UserModel.CellType.Formula)
            {
                mc.Formula = cell.CellFormula;
            }
        }

        // 公式交给 NPOI 计算：表中的值和公式抄进一个临时工作簿，算出的结果作为公式格的值（公式不变）
        internal static void Calculate(SheetView sv)
        {
            sv.m_Calc = false;
            ISheet xs = new XSSFWorkbook().CreateSheet();
            List<KeyValuePair<ICell, CellData>> formulas = new List<KeyValuePair<ICell, CellData>>();
            foreach (KeyValuePair<long, CellData> kv in sv.m_Cells)
            {
                if (!kv.Value.HasData)
                {
                    continue;
                }
                int r = SheetView.KeyRow(kv.Key);
                ICell xc = (xs.GetRow(r) ?? xs.CreateRow(r)).CreateCell(SheetView.KeyCol(kv.Key));
                WriteValue(xc, kv.Value.Value);
                if (!string.IsNullOrEmpty(kv.Value.Formula))
                {
                    try
                    {
                        xc.SetCellFormula(kv.Value.Formula);
                        formulas.Add(new KeyValuePair<ICell, CellData>(xc, kv.Value));
                    }
                    catch (Exception)
                    {
                        // NPOI 不认的公式：格子按原值参与计算
                    }
                }
            }
            // Results come from NPOI's evaluator run on this one-sheet copy, so a function NPOI
            // lacks, custom ones included, leaves the old value. Spread computes formulas with its
            // own calculation engine, which also runs custom functions.
            IFormulaEvaluator ev = xs.Workbook.GetCreationHelper().CreateFormulaEvaluator();
            foreach (KeyValuePair<ICell, CellData> f in formulas)
            {
                try
                {
                    CellValue v = ev.Evaluate(f.Key);
                    switch (v?.CellType)
                    {
                        case NPOI.SS.UserModel.CellType.Numeric: f.Value.Value = v.NumberValue; break;
                        case NPOI.SS.UserModel.CellType.String: f.Value.Value = v.StringValue.Length == 0 ? null : v.StringValue; break;
                        case NPOI.SS.UserModel.CellType.Boolean: f.Value.Value = v.BooleanValue; break;
                        case NPOI.SS.UserModel.CellType.Error: f.Value.Value = FormulaError.ForInt(v.ErrorValue).String; break;
                        default: f.Value.Value = null; break;
                    }
                }
                catch (Exception)
                {
                    // 算不了的公式（如 NPOI 未实现的函数）保留原值
                }
            }
        }

        // 一个 Excel 单元格样式 → Spread 样式（字体、颜色、填充、边框、对齐、换行、锁定）
        private StyleInfo ReadStyle(ICellStyle cs)
        {
            IFont f = cs.GetFont(m_Wb);
            FontStyle fs = (f.IsBold ? FontStyle.Bold : 0) | (f.IsItalic ? FontStyle.Italic : 0)
                | (f.Underline != FontUnderlineType.None ? FontStyle.Underline : 0) | (f.IsStrikeout ? FontStyle.Strikeout : 0);
            XlBorder[] lines = { cs.BorderLeft, cs.BorderTop, cs.BorderRight, cs.BorderBottom };
            short[] colors = { cs.LeftBorderColor, cs.TopBorderColor, cs.RightBorderColor, cs.BottomBorderColor };
            ComplexBorderSide[] sides = new ComplexBorderSide[4];
            for (int i = 0; i < 4; i++)
            {
                int k = Array.IndexOf(m_XlBorders, lines[i]);
                if (k >= 0)
                {
                    Color c = ToColor(colors[i], (cs as XSSFCellStyle)?.GetBorderColor(m_Sides[i])) ?? Color.Black;
                    sides[i] = new ComplexBorderSide(c, m_Widths[k], m_Dashes[k]);
                }
            }
            return new StyleInfo
            {
                Font = new Font(f.FontName, (float)f.FontHeightInPoints, fs),
                ForeColor = ToColor(f.Color, (f as XSSFFont)?.GetXSSFColor()) ?? Color.Empty,
                BackColor = IsSolid(cs)
                    ? ToColor(cs.FillForegroundColor, cs.FillForegroundColorColor) ?? Color.Empty : Color.Empty,
                Border = Array.Exists(sides, x => x != null) ? new ComplexBorder(sides[0], sides[1], sides[2], sides[3]) : null,
                HorizontalAlignment = Parse(cs.Alignment == XlHAlign.CenterSelection ? "Center" : cs.Alignment.ToString(), CellHorizontalAlignment.General),
                VerticalAlignment = Parse(cs.VerticalAlignment.ToString(), CellVerticalAlignment.General),
                Locked = cs.IsLocked,
                CellType = cs.WrapText ? new TextCellType { Multiline = true, WordWrap = true } : null
            };
        }

        // 没有图案类型的填充（<patternFill/>）即无填充，NPOI 读它的 FillPattern 时抛异常
        private static bool IsSolid(ICellStyle cs)
        {
            try
            {
                return cs.FillPattern == FillPattern.SolidForeground;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        // .xls 按调色板序号取色，.xlsx 用 XSSFColor（含主题色明暗）；自动色返回 null
        private Color? ToColor(short index, IColor color)
        {
            if (m_Wb is HSSFWorkbook h)
            {
                color = h.GetCustomPalette().GetColor(index);
            }
            byte[] b = color is XSSFColor x ? (x.IsAuto ? null : x.GetRgbWithTint() ?? x.RGB) : color?.RGB;
            return b == null || b.Length < 3 ? (Color?)null : Color.FromArgb(b[b.Length - 3], b[b.Length - 2], b[b.Length - 1]);
        }

        // 按名称对应两边的对齐枚举，没有同名成员时取 other
        private static T Parse<T>(string name, T other) where T : struct
        {
            return Enum.TryParse(name, out T v) ? v : other;
        }

        public bool Write(FpSpread spread, string fileName)
        {
            bool xls = string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase);
            m_Wb = xls ? new HSSFWorkbook() : (IWorkbook)new XSSFWorkbook();
            foreach (SheetView sv in spread.Sheets)
            {
                WriteSheet(sv);
            }
            try
            {
                using (FileStream fs = File.Create(fileName))
                {
                    m_Wb.Write(fs);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;   // 文件被占用或无权写
            }
            return true;
        }

        private void WriteSheet(SheetView sv)
        {
            // Excel 表名不得重复、不超过 31 字
            string safe = WorkbookUtil.CreateSafeSheetName(sv.SheetName), name = safe;
            for (int n = 2; m_Wb.GetSheet(name) != null; n++)
            {
                name = safe.Substring(0, Math.Min(safe.Length, 28)) + n;
            }
            ISheet xs = m_Wb.CreateSheet(name);
            for (int c = 0; c < sv.ColumnCount; c++)
            {
                xs.SetColumnWidth(c, Math.Min(255 * 256, sv.Columns[c].Width * 256 / CharWidth));
                xs.SetColumnHidden(c, !sv.Columns[c].Visible);
            }
            // 无值且样式同表默认的格子不写；表保护时它们靠列默认样式带上锁定标志（须在写格子之前设）
            string plain = Key(sv.DefaultStyle, null);
            bool locked = sv.DefaultStyle.Locked;
            for (int c = 0; sv.Protect && c < sv.ColumnCount; c++)
            {
                xs.SetDefaultColumnStyle(c, GetStyle(plain, sv.DefaultStyle, null));
            }
            // 合并区内各格分到左上格边框的相应边（Excel 按各格边框画合并区）
            Dictionary<long, ComplexBorder> covered = new Dictionary<long, ComplexBorder>();
            for (int r = 0; r < sv.RowCount; r++)
            {
                IRow row = xs.CreateRow(r);
                row.HeightInPoints = Math.Min(409f, sv.Rows[r].Height * 72 / 96);
                row.ZeroHeight = !sv.Rows[r].Visible;
                for (int c = 0; c < sv.ColumnCount; c++)
                {
                    Cell mc = sv.Cells[r, c];
                    ComplexBorder b = mc.Border;
                    if (covered.TryGetValue((long)r << 32 | (uint)c, out ComplexBorder part))
                    {
                        b = part;
                    }
                    else if (mc.RowSpan > 1 || mc.ColumnSpan > 1)
                    {
                        int r1 = r + mc.RowSpan - 1, c1 = c + mc.ColumnSpan - 1;
                        xs.AddMergedRegion(new CellRangeAddress(r, r1, c, c1));
                        for (int i = r; i <= r1; i++)
                        {
                            for (int j = c; j <= c1; j++)
                            {
                                covered[(long)i << 32 | (uint)j] = b == null ? null : new ComplexBorder(j == c ? b.Left : null,
                                    i == r ? b.Top : null, j == c1 ? b.Right : null, i == r1 ? b.Bottom : null);
                            }
                        }
                        b = covered[(long)r << 32 | (uint)c];
                    }
                    object v = mc.Value;
                    string formula = mc.Formula;
                    string fmt = v is DateTime d ? (d.TimeOfDay == TimeSpan.Zero ? "yyyy-mm-dd" : "yyyy-mm-dd hh:mm:ss") : null;
                    StyleInfo s = new StyleInfo
                    {
                        Font = mc.Font, ForeColor = mc.ForeColor, BackColor = mc.BackColor, Border = b, Locked = mc.Locked,
                        HorizontalAlignment = mc.HorizontalAlignment, VerticalAlignment = mc.VerticalAlignment, CellType = mc.CellType
                    };
                    string key = Key(s, fmt);
                    locked |= s.Locked;
                    if (v == null && string.IsNullOrEmpty(formula) && key == plain)
                    {
                        continue;
                    }
                    ICell xc = row.CreateCell(c);
                    xc.CellStyle = GetStyle(key, s, fmt);
                    if (!string.IsNullOrEmpty(formula))
                    {
                        try
                        {
                            xc.SetCellFormula(formula.TrimStart('='));
                        }
                        catch (Exception)
                        {
                            // NPOI 不认的公式（如自定义函数）只写值
                        }
                    }
                    WriteValue(xc, v);
                }
            }
            // Spread 的保护只作用于锁定格，没有锁定格时 Excel 也不保护；不设密码
            if (sv.Protect && locked)
            {
                if (xs is XSSFSheet x)
                {
                    x.EnableLocking();
                }
                else
                {
                    xs.ProtectSheet("");
                }
            }
        }

        // 数、布尔、日期、文字按 Excel 的类型写；图片等其他值不写
        private static void WriteValue(ICell xc, object v)
        {
            TypeCode tc = v == null ? TypeCode.Empty : Type.GetTypeCode(v.GetType());
            switch (v)
            {
                case string text: xc.SetCellValue(text); break;
                case bool flag: xc.SetCellValue(flag); break;
                case DateTime date: xc.SetCellValue(date); break;
                default:
                    if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal)
                    {
                        xc.SetCellValue(Convert.ToDouble(v));
                    }
                    break;
            }
        }

        private ICellStyle GetStyle(string key, StyleInfo s, string fmt)
        {
            if (m_Styles.TryGetValue(key, out ICellStyle st))
            {
                return st;
            }
            st = m_Wb.CreateCellStyle();
            if (s.Font != null || Has(s.ForeColor))
            {
                st.SetFont(GetFont(s.Font, s.ForeColor));
            }
            if (Has(s.BackColor))
            {
                st.FillPattern = FillPattern.SolidForeground;
                if (st is XSSFCellStyle x)
                {
                    x.SetFillForegroundColor(XColor(s.BackColor));
                }
                else
                {
                    st.FillForegroundColor = Index(s.BackColor);
                }
            }
            ComplexBorder b = s.Border;
            ComplexBorderSide[] sides = { b?.Left, b?.Top, b?.Right, b?.Bottom };
            for (int i = 0; i < 4; i++)
            {
                if (sides[i] != null && sides[i].Width > 0)
                {
                    SetSide(st, i, sides[i]);
                }
            }
            st.Alignment = Parse(s.HorizontalAlignment.ToString(), XlHAlign.General);
            st.VerticalAlignment = Parse(s.VerticalAlignment.ToString(), XlVAlign.Center);
            st.IsLocked = s.Locked;
            st.WrapText = s.CellType is TextCellType t && t.WordWrap;
            if (fmt != null)
            {
                st.DataFormat = m_Wb.CreateDataFormat().GetFormat(fmt);
            }
            m_Styles[key] = st;
            return st;
        }

        private void SetSide(ICellStyle st, int i, ComplexBorderSide side)
        {
            // 取线宽、虚线都相同的第一种线型，没有时取同线宽的实线
            int w = Math.Min(side.Width, 3), k = w - 1;
            for (int j = 0; j < m_XlBorders.Length; j++)
            {
                if (m_Widths[j] == w && m_Dashes[j] == side.DashStyle)
                {
                    k = j;
                    break;
                }
            }
            short idx = m_Wb is HSSFWorkbook ? Index(side.Color) : (short)0;
            switch (i)
            {
                case 0: st.BorderLeft = m_XlBorders[k]; st.LeftBorderColor = idx; break;
                case 1: st.BorderTop = m_XlBorders[k]; st.TopBorderColor = idx; break;
                case 2: st.BorderRight = m_XlBorders[k]; st.RightBorderColor = idx; break;
                default: st.BorderBottom = m_XlBorders[k]; st.BottomBorderColor = idx; break;
            }
            if (st is XSSFCellStyle x)
            {
                x.SetBorderColor(m_Sides[i], XColor(side.Color));
            }
        }

        private IFont GetFont(Font font, Color fore)
        {
            string key = FontKey(font) + "|" + ColorKey(fore);
            if (!m_Fonts.TryGetValue(key, out IFont f))
            {
                f = m_Wb.CreateFont();
                if (font != null)
                {
                    f.FontName = FontName(font);
                    f.FontHeightInPoints = font.SizeInPoints;
                    f.IsBold = font.Bold;
                    f.IsItalic = font.Italic;
                    f.Underline = font.Underline ? FontUnderlineType.Single : FontUnderlineType.None;
                    f.IsStrikeout = font.Strikeout;
                }
                if (Has(fore))
                {
                    if (f is XSSFFont xf)
                    {
                        xf.SetColor(XColor(fore));
                    }
                    else
                    {
                        f.Color = Index(fore);
                    }
                }
                m_Fonts[key] = f;
            }
            return f;
        }

        private short Index(Color c)
        {
            return ((HSSFWorkbook)m_Wb).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B).Indexed;
        }

        private static XSSFColor XColor(Color c)
        {
            return new XSSFColor(new[] { c.R, c.G, c.B });
        }

        // 未设置（Empty）、透明和系统色（窗口默认色）都当作没有颜色
        private static bool Has(Color c)
        {
            return !c.IsEmpty && c.A > 0 && !c.IsSystemColor;
        }

        private static string Key(StyleInfo s, string fmt)
        {
            ComplexBorder b = s.Border;
            return string.Join("|", FontKey(s.Font), ColorKey(s.ForeColor), ColorKey(s.BackColor), SideKey(b?.Left), SideKey(b?.Top),
                SideKey(b?.Right), SideKey(b?.Bottom), s.HorizontalAlignment, s.VerticalAlignment, s.Locked,
                s.CellType is TextCellType t && t.WordWrap, fmt);
        }

        private static string FontKey(Font f)
        {
            return f == null ? "" : FontName(f) + "/" + f.SizeInPoints + "/" + (int)f.Style;
        }

        private static string ColorKey(Color c)
        {
            return Has(c) ? c.ToArgb().ToString() : "";
        }

        private static string SideKey(ComplexBorderSide s)
        {
            return s == null ? "" : s.Color.ToArgb() + "/" + s.Width + "/" + s.DashStyle;
        }

        // Mono 找不到字体时 Name 是替代字体的名字，OriginalFontName 才是原来的名字
        private static string FontName(Font f)
        {
            return string.IsNullOrEmpty(f.OriginalFontName) ? f.Name : f.OriginalFontName;
        }
    }
}
