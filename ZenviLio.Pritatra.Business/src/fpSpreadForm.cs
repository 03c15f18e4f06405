/*
 * Drives one hidden SpreadGrid for work on stored user tables. OpenTable rewinds a table's stream
 * and loads it as Excel or native spread data. The other methods build on that to append a
 * filled-in report sheet and return the saved bytes, to swap the numbers of two tables and write
 * them back compressed, or to print a table through PrintForm. Each working method reloads the
 * grid first, so nothing from an earlier call is relied on.
 */
using System.Drawing;
using System.IO;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 不显示的表格窗体：在后台打开用户表格，加报验表、交换编号、批量打印
    /// </summary>
    public class fpSpreadForm : ZenviLio.Pritatra.Common.fpSpreadForm
    {
        /// <summary>
        /// Keeps the default right unless the second constructor supplies one; only BatchPrint
        /// reads it, passing it to PrintForm.
        /// </summary>
        private UserRightType m_UserRight = UserRightType.Default;

        public fpSpreadForm()
        {
        }

        public fpSpreadForm(UserRightType UserRight)
        {
            m_UserRight = UserRight;
        }

        public LocalSystemSet SystemSet { get; set; }

        public FpSpread fpSpread1
        {
            get { return this.SpreadGrid; }
        }

        /// <summary>
        /// 打开用户表格的内容
        /// </summary>
        private void OpenTable(UserTableInfo userTable)
        {
            MemoryStream stream = userTable.Stream;
            stream.Position = 0;
            if (userTable.TableObjectFileType == TableObjectFileType.Excel)
            {
                SpreadGrid.OpenExcel(stream, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
            }
            else
            {
                SpreadGrid.Open(stream);
            }
        }

        /// <summary>
        /// 在检验批表格后加入报验表，填入表名、编号和工程信息，返回新的表格内容
        /// </summary>
        public MemoryStream OpenStream2CheckoutStreamInNewSheet(Stream tableStream, MemoryStream reportCheckStream, string templetText,
            string checkoutName, string number, EngineerInfo EnginInfo)
        {
            tableStream.Position = 0;
            SpreadGrid.Open(tableStream);
            // Skipped when there is no report template or the table already has a sheet named 报验表,
            // so a second call adds no second sheet; the table is still saved and returned.
            if (reportCheckStream != null && SpreadGrid.Sheets.Find("报验表") == null)
            {
                SheetView sheetView = new SheetView("报验表");
                SpreadGrid.Sheets.Add(sheetView);
                reportCheckStream.Position = 0;
                sheetView.Open(reportCheckStream);
                sheetView.SheetName = "报验表";
                // The template text without 检验批质量验收记录 is cut at the first space by
                // Function.GetAfterFirstCharString. The result fills the title cell and, after the
                // checkout name, the content cell.
                string title = Function.GetAfterFirstCharString(templetText.Replace("检验批质量验收记录", ""), " ");
                SetCellValue(sheetView, "ReportCheckTableTitle", title);
                SetCellValue(sheetView, "ReportCheckTableContent", string.Format("{0} {1}", checkoutName, title));
                SetCellValue(sheetView, "ReportCheckTableCheckBox", true);
                Function.SetTableNONumber(sheetView, Function.GetTableNOCellText(sheetView, "GD-"), number);
                foreach (EnginnInfoItem item in EnginInfo.EnginnInfoItems)
                {
                    // Walks every cell tagged "1,<ClassCode>": the indexer finds the first one and
                    // GetCellFromTag the next one after it, until null. Each cell gets the item's
                    // value and a white background.
                    for (Cell cell = sheetView.Cells["1," + item.ClassCode]; cell != null; cell = sheetView.GetCellFromTag(cell, "1," + item.ClassCode))
                    {
                        cell.Text = item.ClassValue;
                        cell.BackColor = Color.White;
                    }
                }
            }
            // Makes the first sheet active before saving, so the saved active sheet is the first
            // one and not 报验表.
            SpreadGrid.ActiveSheetIndex = 0;
            MemoryStream memory = new MemoryStream();
            SpreadGrid.Save(memory, false);
            memory.Position = 0;
            return memory;
        }

        private static void SetCellValue(SheetView sheet, string tag, object value)
        {
            Cell cell = sheet.Cells[tag];
            if (cell != null) cell.Value = value;
        }

        /// <summary>
        /// 两个表格交换顺序后，表格中的编号也互换
        /// </summary>
        public void SwitchNumber(IData first, IData second)
        {
            UserTableInfo table1 = first as UserTableInfo;
            UserTableInfo table2 = second as UserTableInfo;
            if (table1 == null || table2 == null || table1.TableObject == null || table2.TableObject == null) return;
            // The number prefix depends on the first table's library: "11" uses GDAQ and any other
            // value uses GD-. The second table is read with the same prefix.
            string prefix = table1.LibraryID == "11" ? "GDAQ" : "GD-";
            OpenTable(table1);
            string number1 = Function.GetTableNumber(SpreadGrid.Sheets[0], prefix);
            OpenTable(table2);
            string number2 = Function.GetTableNumber(SpreadGrid.Sheets[0], prefix);
            if (number1 == string.Empty || number2 == string.Empty || number1 == number2) return;
            // Order matters: table2 is still open here, so it is written first, and then table1 is
            // reopened to receive number2.
            SetNumber(table2, prefix, number1);
            OpenTable(table1);
            SetNumber(table1, prefix, number2);
        }

        //把编号写入当前打开的表格并保存
        private void SetNumber(UserTableInfo table, string prefix, string number)
        {
            foreach (SheetView sheet in SpreadGrid.Sheets)
            {
                Function.SetTableNONumber(sheet, Function.GetTableNOCellText(sheet, prefix), number);
            }
            MemoryStream memory = new MemoryStream();
            SpreadGrid.Save(memory, false);
            // The stream kept on the table holds the uncompressed spread data, while the database
            // gets a compressed copy marked as Spread format, even if the table was Excel before.
            table.Stream = memory;
            table.UpdateTableObject(Function.Compress(Function.Stream2ByteArray(memory)), TableObjectFileType.Spread);
        }

        /// <summary>
        /// 按模板的打印设置打印一个用户表格：主表为第一页，续表为其余各页
        /// </summary>
        public void BatchPrint(LocalSystemSet systemSet, UserTableInfo userTable, IDataBase IDBLibrfile, int printCount,
            bool isMaster, bool isAttendant, bool useMax)
        {
            OpenTable(userTable);
            PrintInfo printInfo = userTable.GetTempletPrintInfo(IDBLibrfile);
            // The caller's useMax replaces the value read from the template before printing.
            printInfo.UseMax = useMax;
            using (PrintForm form = new PrintForm(SpreadGrid, printInfo, m_UserRight))
            {
                form.PrintFormLoad(systemSet);
                form.PrintBatchSheet(SpreadGrid, false, isMaster, isAttendant, printCount);
            }
        }
    }
}
