/*
 * Finds, reads and writes values in Spread sheets by locating a caption cell and taking the cell
 * to its right, scanning row by row and column by column and stopping at the first match. It also
 * builds and reads the three single-digit number cells that follow a table-number cell. Those
 * cells are linked only by their tag strings: DrawTableNOThreeCell writes the tags, and the number
 * getters and setters later look the cells up by the same strings. The remaining helpers strip
 * helper background colors before printing or copying, clear selections and shapes, place images,
 * and move sheets to and from files through file dialogs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace ZenviLio.Pritatra.Common
{
    /// <summary>
    /// 公共函数：表格（Spread）相关。
    /// 表格中的标题格后面紧跟内容格，如“检验批容量”后面一格是容量；
    /// 表号格（如 "GD-C1-331"）后面三格是表格编号的三位数字，标记为 "3,Number-GD-1..3"。
    /// </summary>
    public static partial class Function
    {
        #region 按标题查找

        //去掉空白、换行和结尾的冒号，便于比较标题
        private static string CaptionText(string text)
        {
            // Removes ASCII and ideographic spaces, CR and LF anywhere in the text, then trailing
            // ASCII or full-width colons. Callers compare this cleaned text with the caption
            // exactly as passed, so a caption given with a colon or a space never matches.
            return text.Replace(" ", string.Empty).Replace("\u3000", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).TrimEnd(':', '：');
        }

        //查找满足条件的第一个单元格，返回它右边（跨过合并列）的单元格
        private static Cell FindNextCell(SheetView sheet, Predicate<string> match)
        {
            // Scans rows in the outer loop and columns in the inner one, so the topmost match wins
            // and, within that row, the leftmost.
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    if (match(CaptionText(sheet.Cells[row, col].Text)))
                    {
                        // Skips the whole merged width of the caption. For example, a caption at
                        // column 2 spanning 3 columns gives column 5. Math.Max keeps the step at
                        // least one if the span is reported as 0.
                        int next = col + Math.Max(1, sheet.Cells[row, col].ColumnSpan);
                        // Returns null when the caption is in the last column or its span reaches
                        // the sheet edge, so callers must handle a missing cell.
                        return next < sheet.ColumnCount ? sheet.Cells[row, next] : null;
                    }
                }
            }
            return null;
        }

        public static string GetCellTextByPrevCellText(SheetView sheet, string caption)
        {
            Cell cell = FindNextCell(sheet, t => t == caption);
            return cell == null ? string.Empty : cell.Text;
        }

        /// <summary>
        /// 标题格同时含有两段文字，如“施工单位↵检查结果”
        /// </summary>
        public static string GetCellTextByPrevCellText(SheetView sheet, string caption1, string caption2)
        {
            Cell cell = FindNextCell(sheet, t => t.Contains(caption1) && t.Contains(caption2));
            return cell == null ? string.Empty : cell.Text;
        }

        public static string GetCellTextByPrevCellText(SheetViewCollection sheets, string caption)
        {
            // Wraps the single caption so it shares the multi-caption search order.
            return GetCellTextByPrevCellText(sheets, new string[] { caption });
        }

        /// <summary>
        /// 依次在各表中查找各标题，返回第一个找到的内容
        /// </summary>
        public static string GetCellTextByPrevCellText(SheetViewCollection sheets, string[] captions)
        {
            // Sheets form the outer loop and captions the inner one. The first sheet that has any
            // of the captions wins, even if an earlier caption in the array appears only on a
            // later sheet.
            foreach (SheetView sheet in sheets)
            {
                foreach (string caption in captions)
                {
                    Cell cell = FindNextCell(sheet, t => t == caption);
                    if (cell != null) return cell.Text;
                }
            }
            return string.Empty;
        }

        public static void SetCellTextByPrevCellText(SheetView sheet, string caption, string text)
        {
            // Silently does nothing when the caption or the cell to its right is missing.
            Cell cell = FindNextCell(sheet, t => t == caption);
            if (cell != null) cell.Text = text;
        }

        /// <summary>
        /// 在第一个找到的标题后面写入文字
        /// </summary>
        public static void SetCellTextByPrevCellText(SheetView sheet, string text, string[] captions)
        {
            // The order of the captions sets the priority: only the cell after the first caption
            // found is written, and later captions are not tried.
            foreach (string caption in captions)
            {
                Cell cell = FindNextCell(sheet, t => t == caption);
                if (cell != null)
                {
                    cell.Text = text;
                    return;
                }
            }
        }

        /// <summary>
        /// 文字等于 text 的单元格的行列；找不到时不改变
        /// </summary>
        public static void GetIndexByCellText(SheetView sheet, string text, ref int rowIndex, ref int columnIndex)
        {
            // The ref values stay unchanged when nothing matches, so callers need to preset them,
            // for example to -1, to detect a miss.
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    if (CaptionText(sheet.Cells[row, col].Text) == text)
                    {
                        rowIndex = row;
                        columnIndex = col;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 含有（isContains）或等于 text 的单元格所在的行
        /// </summary>
        public static void GetRowIndexByCellText(SheetView sheet, string text, bool isContains, ref int rowIndex)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    string cellText = CaptionText(sheet.Cells[row, col].Text);
                    // In contains mode, a short text can match a longer caption that appears
                    // earlier in the scan, so the first row holding such a cell is returned.
                    if (isContains ? cellText.Contains(text) : cellText == text)
                    {
                        rowIndex = row;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 检验批表格的检查项目：每行为 "项目类别,序号,项目内容…"，类别取自该行所在的“主控项目”“一般项目”合并格
        /// </summary>
        public static List<string> GetProjectItemText(SheetView sheet)
        {
            List<string> list = new List<string>();
            // Appends to a fresh list through the overload below, which can also add to an
            // existing list.
            GetProjectItemText(sheet, list);
            return list;
        }

        public static void GetProjectItemText(SheetView sheet, List<string> list)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    string type = CaptionText(sheet.Cells[row, col].Text);
                    // Only cells whose cleaned text is one of the two category captions start a
                    // group of items.
                    if (type != "主控项目" && type != "一般项目") continue;
                    //类别格向下合并的每一行是一个检查项目
                    int itemCol = col + Math.Max(1, sheet.Cells[row, col].ColumnSpan);
                    // Each row covered by the category cell's vertical merge becomes one item. A
                    // category cell spanning 3 rows yields 3 strings.
                    for (int r = row; r < row + Math.Max(1, sheet.Cells[row, col].RowSpan); r++)
                    {
                        string item = type;
                        // Steps across the row by each cell's own column span, so a merged item
                        // cell contributes its text once instead of once per covered column.
                        for (int c = itemCol; c < sheet.ColumnCount; c += Math.Max(1, sheet.Cells[r, c].ColumnSpan))
                        {
                            // The text is trimmed but its commas are kept, so an item text that
                            // contains a comma adds extra fields to the joined string.
                            item += "," + sheet.Cells[r, c].Text.Trim();
                        }
                        list.Add(item);
                    }
                    // Stops at the first category cell in this row. The outer loop still visits
                    // the rows inside the merge and checks them again.
                    break;
                }
            }
        }

        #endregion

        #region 表号与编号

        /// <summary>
        /// 表号：第一个以 prefix 开头的单元格文字，如 "GD-C1-331"
        /// </summary>
        public static string GetTableNOCellText(SheetView sheet, string prefix)
        {
            Cell cell = FindTableNOCell(sheet, prefix);
            // Returns an empty string when no cell starts with the prefix, and
            // GetTableNONumberCellText relies on that to skip a sheet.
            return cell == null ? string.Empty : cell.Text.Trim();
        }

        private static Cell FindTableNOCell(SheetView sheet, string prefix)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    // The comparison uses trimmed text but does not apply CaptionText, so inner
                    // spaces or line breaks in the cell prevent a match.
                    if (sheet.Cells[row, col].Text.Trim().StartsWith(prefix)) return sheet.Cells[row, col];
                }
            }
            return null;
        }

        /// <summary>
        /// 表格编号：表号为 GDAQ 的取 "2,Number-GDAQ" 格，其余取三个数字格，如 "003"
        /// </summary>
        public static string GetTableNONumber(SheetView sheet, string tableNO)
        {
            // Table numbers starting with GDAQ keep their number in one tagged cell. All others
            // use the three single-digit cells.
            if (tableNO.StartsWith("GDAQ"))
            {
                Cell cell = sheet.Cells["2,Number-GDAQ"];
                return cell == null ? string.Empty : cell.Text;
            }
            string number = string.Empty;
            // Joins the trimmed digits of the cells tagged 1 to 3 in order, so "0", "0", "3" give
            // "003". Missing cells are skipped, which can give a shorter result.
            for (int i = 1; i <= 3; i++)
            {
                Cell cell = sheet.Cells["3,Number-GD-" + i];
                if (cell != null) number += cell.Text.Trim();
            }
            return number;
        }

        public static string GetTableNumber(SheetView sheet, string prefix)
        {
            // If the prefix is not found, the empty table number goes down the three-cell branch,
            // so the digit cells are still read.
            return GetTableNONumber(sheet, GetTableNOCellText(sheet, prefix));
        }

        public static void SetTableNONumber(SheetView sheet, string tableNO, string number)
        {
            if (tableNO.StartsWith("GDAQ"))
            {
                Cell cell = sheet.Cells["2,Number-GDAQ"];
                if (cell != null) cell.Text = number;
                return;
            }
            // Writes one character per cell. "003" fills the cells with "0", "0", "3". A
            // one-character number sets only the first cell and leaves the other two unchanged.
            // Characters after the third are ignored.
            for (int i = 1; i <= 3 && i <= number.Length; i++)
            {
                Cell cell = sheet.Cells["3,Number-GD-" + i];
                if (cell != null) cell.Text = number.Substring(i - 1, 1);
            }
        }

        /// <summary>
        /// 检验批编号：表号加三位编号，如 "GD-C5-7211003"；取第一个有该表号的表
        /// </summary>
        public static string GetTableNONumberCellText(SheetViewCollection sheets, string prefix)
        {
            foreach (SheetView sheet in sheets)
            {
                string tableNO = GetTableNOCellText(sheet, prefix);
                // The first sheet with a matching cell decides the result, and later sheets are
                // not checked.
                if (tableNO != string.Empty) return tableNO + GetTableNONumber(sheet, tableNO);
            }
            return string.Empty;
        }

        /// <summary>
        /// 在表号格后面画出三个编号格（带边框并加标记）
        /// </summary>
        public static void DrawTableNOThreeCell(SheetView sheet, string prefix)
        {
            Cell cell = FindTableNOCell(sheet, prefix);
            if (cell == null) return;
            ComplexBorderSide side = new ComplexBorderSide(Color.Black, 1, DashStyle.Solid);
            // The first number cell is the one right after the table-number cell's merged width.
            int col = cell.Column.Index + Math.Max(1, cell.ColumnSpan);
            // Stops early at the sheet edge, so fewer than three cells may be prepared, and
            // GetTableNONumber then finds fewer tags.
            for (int i = 1; i <= 3 && col < sheet.ColumnCount; i++, col++)
            {
                Cell box = sheet.Cells[cell.Row.Index, col];
                box.Border = new ComplexBorder(side, side, side, side);
                box.HorizontalAlignment = CellHorizontalAlignment.Center;
                // The ColorBindInfo background marks these cells as filled from data, and
                // ClearBackColor later removes exactly that color.
                SetCellTagBackColor(sheet, cell.Row.Index, col, "3,Number-GD-" + i, ColorBindInfo);
            }
        }

        #endregion

        #region 背景色、只读

        public static void SetCellTagBackColor(SheetView sheet, int row, int column, string tag, Color color)
        {
            // Sets the tag and the color together so that lookup by tag and clearing by color keep
            // working on the same cells.
            sheet.Cells[row, column].Tag = tag;
            sheet.Cells[row, column].BackColor = color;
        }

        public static void SetCellBackColor(SheetView sheet, int row, int column, Color color)
        {
            sheet.Cells[row, column].BackColor = color;
        }

        /// <summary>
        /// 打印前去掉背景色：绑定数据的提示色和锁定色；isAll 时所有单元格的背景色都去掉
        /// </summary>
        public static void ClearBackColor(SheetView sheet, bool isAll)
        {
            // Clears the locked-cell tint for the whole sheet as well as the per-cell colors
            // below.
            sheet.LockBackColor = Color.Empty;
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    Color back = sheet.Cells[row, col].BackColor;
                    // Without isAll, only the ColorBindInfo and AliceBlue backgrounds are removed.
                    // Any other color set deliberately stays.
                    if (isAll || back == ColorBindInfo || back == Color.AliceBlue)
                    {
                        sheet.Cells[row, col].BackColor = Color.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// 把源表格的各表复制到目标表格，并去掉提示用的背景色
        /// </summary>
        public static void ClearSheetBackColor(FpSpread source, FpSpread target)
        {
            // Removes the target's existing sheets first, so the target ends up holding only
            // copies of the source.
            target.Sheets.Clear();
            foreach (SheetView sheet in source.Sheets)
            {
                // Cleans a clone, which leaves the source sheet's helper colors in place for
                // further editing.
                SheetView copy = sheet.Clone();
                ClearBackColor(copy, false);
                target.Sheets.Add(copy);
            }
            // Copying the active index keeps the same sheet in view, since both spreads now have
            // the same number of sheets in the same order.
            target.ActiveSheetIndex = source.ActiveSheetIndex;
        }

        public static void SetSpreadOperationMode(FpSpread spread, OperationMode mode)
        {
            foreach (SheetView sheet in spread.Sheets)
            {
                sheet.OperationMode = mode;
            }
        }

        /// <summary>
        /// 导入的表格：去掉网格线，行列数缩到有内容的范围
        /// </summary>
        public static void ClearGridLineAndSetRowColumnCount(FpSpread spread)
        {
            foreach (SheetView sheet in spread.Sheets)
            {
                sheet.HorizontalGridLine = new GridLine(GridLineType.None);
                sheet.VerticalGridLine = new GridLine(GridLineType.None);
                NonEmptyItemFlag flag = NonEmptyItemFlag.Data | NonEmptyItemFlag.Style | NonEmptyItemFlag.Span;
                // The last non-empty index counts styled and merged cells as well as data, and
                // adding 1 turns it into a count. When the index is -1, Math.Max keeps one row
                // instead of zero.
                sheet.RowCount = Math.Max(1, sheet.GetLastNonEmptyRow(flag) + 1);
                sheet.ColumnCount = Math.Max(1, sheet.GetLastNonEmptyColumn(flag) + 1);
            }
        }

        #endregion

        #region 清除

        //选中的区域，没有选择时为当前单元格
        private static CellRange[] SelectedRanges(SheetView sheet)
        {
            CellRange[] ranges = sheet.GetSelections();
            // With no selection, the active cell is treated as a 1 by 1 range, so clearing always
            // affects at least that cell.
            if (ranges.Length == 0) ranges = new CellRange[] { new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1) };
            return ranges;
        }

        public static void ClearCellText(FpSpread spread)
        {
            foreach (CellRange range in SelectedRanges(spread.ActiveSheet))
            {
                // The last argument true clears data only and keeps formatting.
                // ClearCellAllContent passes false to remove formatting as well.
                spread.ActiveSheet.ClearRange(range.Row, range.Column, range.RowCount, range.ColumnCount, true);
            }
        }

        public static void ClearCellAllContent(FpSpread spread)
        {
            foreach (CellRange range in SelectedRanges(spread.ActiveSheet))
            {
                spread.ActiveSheet.ClearRange(range.Row, range.Column, range.RowCount, range.ColumnCount, false);
            }
        }

        public static void ClearCellShapes(FpSpread spread)
        {
            // Removes every floating shape on the active sheet, not just those in the selection.
            // Invalidate makes the control repaint without them.
            spread.ActiveSheet.DrawingContainer.ContainedObjects.Clear();
            spread.Invalidate();
        }

        #endregion

        #region 图片

        /// <summary>
        /// 选择图片文件插入当前单元格
        /// </summary>
        public static void InsertImage(FpSpread spread, string initialDirectory, bool fitCell)
        {
            Cell cell = spread.ActiveSheet.ActiveCell;
            // Leaves without opening the dialog when there is no active cell, and also does
            // nothing when the dialog is cancelled.
            if (cell == null) return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "图片文件(*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                dialog.InitialDirectory = initialDirectory;
                if (dialog.ShowDialog(spread.FindForm()) != DialogResult.OK) return;
                InsertImage(cell, Image.FromFile(dialog.FileName), fitCell);
            }
        }

        /// <summary>
        /// 图片放入单元格；fitCell 时把行高、列宽放大到能显示整张图片
        /// </summary>
        public static void InsertImage(Cell cell, Image image, bool fitCell)
        {
            // The cell becomes an image cell before the Image is stored as its value.
            cell.CellType = new ImageCellType();
            cell.Value = image;
            if (fitCell)
            {
                // Only enlarges the row and column, never shrinks them. A 120-pixel-high image in
                // a 20-pixel row sets the height to 120, and a smaller image leaves the size
                // unchanged.
                cell.Row.Height = Math.Max(cell.Row.Height, image.Height);
                cell.Column.Width = Math.Max(cell.Column.Width, image.Width);
            }
        }

        /// <summary>
        /// 签名等图片浮在当前单元格上，高度不超过单元格
        /// </summary>
        public static void InsertSharp(SheetView sheet, Image image)
        {
            if (image == null) return;
            // Math.Max turns an active index of -1 into 0, so the shape falls back to the top-left
            // cell.
            int row = Math.Max(0, sheet.ActiveRowIndex), col = Math.Max(0, sheet.ActiveColumnIndex);
            float x = 0, y = 0, height = 0;
            // The shape's position is the sum of the widths of all columns to the left and the
            // heights of all rows above the active cell.
            for (int c = 0; c < col; c++) x += sheet.GetColumnWidth(c);
            for (int r = 0; r < row; r++) y += sheet.GetRowHeight(r);
            // The available height covers every row of the cell's vertical merge.
            for (int r = row; r < row + Math.Max(1, sheet.Cells[row, col].RowSpan); r++) height += sheet.GetRowHeight(r);
            // Only shrinks the image, never enlarges it. A 40-pixel cell and an 80-pixel image
            // give a scale of 0.5, so a 100 by 80 image becomes 50 by 40. An image shorter than
            // the cell keeps a scale of 1.
            float scale = Math.Min(1f, height / image.Height);
            PictureShape shape = new PictureShape();
            shape.Picture = image;
            shape.Location = new Point((int)x, (int)y);
            shape.Size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            sheet.AddShape(shape);
        }

        #endregion

        #region 文件

        /// <summary>
        /// 导出表格：Excel 文件或表格 XML 文件
        /// </summary>
        public static void Export(FpSpread spread, string initialDirectory, string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel 2007 工作簿(*.xlsx)|*.xlsx|Excel 97-2003 工作簿(*.xls)|*.xls|XML 电子表格(*.xml)|*.xml";
                dialog.InitialDirectory = initialDirectory;
                dialog.FileName = fileName;
                if (dialog.ShowDialog(spread.FindForm()) != DialogResult.OK) return;
                // Only the .xml extension goes through the XML save. The .xlsx and .xls choices
                // both go through SaveExcel.
                bool saved = Path.GetExtension(dialog.FileName).ToLower() == ".xml"
                    ? spread.Save(dialog.FileName, false)
                    : spread.SaveExcel(dialog.FileName, ExcelSaveFlags.NoFlagsSet);
                // The message reports the Boolean returned by the save call.
                MessageBox.Show(spread.FindForm(), saved ? "导出成功." : "导出失败.", "提示", MessageBoxButtons.OK,
                    saved ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 把文件（xls、xlsx、xml）中的各表加到表格中；replace 时先清空原有的表
        /// </summary>
        public static void OpenFile2NewSheet(FpSpread spread, string fileName, bool replace)
        {
            // Loads into a separate spread so the target's sheets are not touched until the file
            // has been read.
            FpSpread file = new FpSpread();
            if (Path.GetExtension(fileName).ToLower() == ".xml")
            {
                file.Open(fileName);
            }
            else
            {
                file.OpenExcel(fileName, ExcelOpenFlags.NoFlagsSet);
            }
            // When replace is true, the existing sheets are cleared only after the file has
            // loaded.
            if (replace) spread.Sheets.Clear();
            // Records the sheet count before adding, so this index points at the first added
            // sheet.
            int first = spread.Sheets.Count;
            foreach (SheetView sheet in file.Sheets)
            {
                // Adds clones of the loaded sheets rather than the loaded sheet objects
                // themselves.
                spread.Sheets.Add(sheet.Clone());
            }
            // Switches to the first imported sheet. If the file had no sheets, the active sheet
            // stays as it was.
            if (spread.Sheets.Count > first) spread.ActiveSheetIndex = first;
        }

        #endregion
    }
}
