/*
 * Exercises the sheet operations the program relies on: saving and reopening a workbook, shifting
 * rows, finding cells by tag and cloning. It also imports xls and xlsx files built with NPOI,
 * builds a table from a template with a formula and undoes a property change. Each test builds its
 * own sheet with NewSheet or a new FpSpread, so no state is shared between tests.
 */
using System.Drawing;
using System.IO;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using NPOI.OpenXml4Net.OPC;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Xunit;
using ZenviLio.FpSpreadExt;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    public class SpreadTests
    {
        private static SheetView NewSheet(int rows, int columns)
        {
            // The first test checks the sheet name "第1页" again after reopening.
            SheetView sheet = new SheetView("第1页");
            sheet.RowCount = rows;
            sheet.ColumnCount = columns;
            return sheet;
        }

        [Fact]
        public void WorkbookSurvivesSaveAndOpen()
        {
            FpSpread spread = new FpSpread();
            SheetView sheet = NewSheet(6, 4);
            spread.Sheets.Add(sheet);
            sheet.Cells[0, 0].Value = "工程名称";
            // Tags are comma-separated strings; Cells["1,GCMC"] and Rows[...] later find the cell
            // and row by these exact strings.
            sheet.Cells[0, 1].Tag = "1,GCMC";
            sheet.Cells[1, 1].Value = 12.5;
            sheet.Cells[2, 0].BackColor = Color.Red;
            sheet.Cells[2, 0].Font = new Font("宋体", 12f, FontStyle.Bold);
            sheet.Rows[3].Tag = "8,GD-C1-331,StartRowIndex";
            // The span starts at row 4, column 0 and covers 2 rows and 3 columns.
            sheet.AddSpanCell(4, 0, 2, 3);
            DiagonalCellType diagonal = new DiagonalCellType(DiagonalSubCellType.e3Region);
            diagonal.SetText("项目,部位,日期");
            sheet.Cells[5, 3].CellType = diagonal;

            MemoryStream stream = new MemoryStream();
            spread.Save(stream, false);
            // Save leaves the position at the end of the stream, so it is rewound for Open to read
            // from the start.
            stream.Position = 0;
            FpSpread reopened = new FpSpread();
            reopened.Open(stream);

            SheetView copy = reopened.Sheets[0];
            Assert.Equal("第1页", copy.SheetName);
            Assert.Equal("工程名称", copy.Cells[0, 0].Text);
            Assert.Equal(12.5, copy.Cells[1, 1].Value);
            Assert.Equal(1, copy.Cells["1,GCMC"].Column.Index);
            Assert.Equal(3, copy.Rows["8,GD-C1-331,StartRowIndex"].Index);
            Assert.Equal(Color.Red.ToArgb(), copy.Cells[2, 0].BackColor.ToArgb());
            Assert.True(copy.Cells[2, 0].Font.Bold);
            Assert.Equal(2, copy.Cells[4, 0].RowSpan);
            Assert.Equal(3, copy.Cells[4, 0].ColumnSpan);
            Assert.IsType<DiagonalCellType>(copy.Cells[5, 3].CellType);
        }

        [Fact]
        public void InsertingAndRemovingRowsShiftsDataAndSpans()
        {
            SheetView sheet = NewSheet(6, 3);
            sheet.Cells[2, 0].Value = "甲";
            sheet.AddSpanCell(3, 0, 2, 2);
            // Inserts 2 rows at index 1: row 2 moves to row 4, the span at row 3 moves to row 5,
            // and the row count goes from 6 to 8.
            sheet.Rows.Add(1, 2);
            Assert.Equal(8, sheet.RowCount);
            Assert.Equal("甲", sheet.Cells[4, 0].Text);
            Assert.Equal(2, sheet.Cells[5, 0].RowSpan);
            // Removing rows 0 to 2 moves row 4 to row 1 and the span at row 5 to row 2, and the
            // span keeps its two columns.
            sheet.Rows.Remove(0, 3);
            Assert.Equal("甲", sheet.Cells[1, 0].Text);
            Assert.Equal(2, sheet.Cells[2, 0].ColumnSpan);
        }

        [Fact]
        public void TagLookupContinuesAfterStartCell()
        {
            SheetView sheet = NewSheet(5, 5);
            sheet.Cells[1, 2].Tag = "1,GCMC";
            sheet.Cells[3, 1].Tag = "1,GCMC";
            Cell first = sheet.Cells["1,GCMC"];
            // The search starts after the first match and finds row 3, even though its column 1 is
            // left of column 2.
            Cell second = sheet.GetCellFromTag(first, "1,GCMC");
            Assert.Equal(3, second.Row.Index);
            // Past the last match, and for an unknown tag, the result is null.
            Assert.Null(sheet.GetCellFromTag(second, "1,GCMC"));
            Assert.Null(sheet.Cells["没有"]);
        }

        [Fact]
        public void CloneIsDeep()
        {
            SheetView sheet = NewSheet(3, 3);
            sheet.Cells[0, 0].Value = "原";
            SheetView copy = sheet.Clone();
            copy.Cells[0, 0].Value = "改";
            // Changes to the copy's value and spans must not reach the original.
            copy.AddSpanCell(1, 1, 2, 2);
            Assert.Equal("原", sheet.Cells[0, 0].Text);
            Assert.Equal(1, sheet.Cells[1, 1].RowSpan);
        }

        [Fact]
        public void ExcelFileOpensWithMergesAndValues()
        {
            HSSFWorkbook book = new HSSFWorkbook();
            NPOI.SS.UserModel.ISheet s = book.CreateSheet("检验批");
            s.CreateRow(0).CreateCell(0).SetCellValue("检验批容量");
            s.GetRow(0).CreateCell(2).SetCellValue(30);
            // Merges A1:B1, which is read back as a column span of 2 on cell 0,0.
            s.AddMergedRegion(new CellRangeAddress(0, 0, 0, 1));
            MemoryStream stream = new MemoryStream();
            book.Write(stream);

            FpSpread spread = new FpSpread();
            // ToArray gives a fresh stream at position 0 that holds the written bytes.
            Assert.True(spread.OpenExcel(new MemoryStream(stream.ToArray())));
            SheetView sheet = spread.Sheets[0];
            Assert.Equal("检验批", sheet.SheetName);
            Assert.Equal(2, sheet.Cells[0, 0].ColumnSpan);
            // The number 30 comes back as a double.
            Assert.Equal(30.0, sheet.Cells[0, 2].Value);
        }

        // 导入表格（Function.OpenFile2NewSheet）：没有图案类型的填充（<patternFill/>，openpyxl 常写）即无填充，照常导入
        [Fact]
        public void XlsxWithPlainFillImports()
        {
            XSSFWorkbook book = new XSSFWorkbook();
            book.CreateSheet("检验批").CreateRow(0).CreateCell(0).SetCellValue("检验批容量");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (FileStream fs = File.Create(file))
            {
                book.Write(fs);
            }
            // NPOI 总写出 patternType，改成 openpyxl 那样不写
            OPCPackage pkg = OPCPackage.Open(file, PackageAccess.READ_WRITE);
            PackagePart styles = pkg.GetPart(PackagingUriHelper.CreatePartName("/xl/styles.xml"));
            string xml = new StreamReader(styles.GetInputStream()).ReadToEnd();
            // Disposing the writer flushes the edited XML before the package is closed.
            using (StreamWriter w = new StreamWriter(styles.GetOutputStream()))
            {
                w.Write(xml.Replace("<patternFill patternType=\"none\"/>", "<patternFill/>"));
            }
            pkg.Close();

            FpSpread spread = new FpSpread();
            Function.OpenFile2NewSheet(spread, file, true);
            Assert.Equal("检验批容量", spread.ActiveSheet.Cells[0, 0].Text);
        }

        // 由模板新建表格（ucDataEditor.SetTableBindInfo）：模板的公式格显示算出的值，所引用的格子改了值也跟着变
        [Fact]
        public void TableFromTemplateCalculatesFormula()
        {
            FpSpread design = new FpSpread();
            design.Reset();
            // Row 2, column 1 is B3, so the formula in C3 gives 21*2 = 42.
            design.ActiveSheet.Cells[2, 1].Value = 21;
            design.ActiveSheet.Cells[2, 2].Formula = "=B3*2";
            MemoryStream stream = new MemoryStream();
            design.Save(stream, false);
            SQLite library = new SQLite(DataBaseType.LIBDB);
            // The template holds the saved design in compressed form and is marked as a spread
            // sheet.
            TempletTable templet = new TempletTable(library) { LibraryID = "15", TableObject = Function.Compress(stream.ToArray()), TableObjectFileType = TableObjectFileType.SpreadSheet };
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            // The test works on a temp copy of NewEngineering.jrzl, so the file in the run folder
            // stays unchanged.
            File.Copy(Function.GetRunPath("工程管理\\NewEngineering.jrzl"), file);
            SQLite project = new SQLite(DataBaseType.Datafile, file);
            EngineerInfo info = new EngineerInfo(project);
            ucDataEditor editor = new ucDataEditor(project, library, new SQLite(DataBaseType.LOCDB), info, null, null);
            editor.LoadExcelControl(info);

            FpSpread table = new FpSpread();
            // The template is bound into a new table, and the result is opened in a separate
            // spread.
            table.Open(editor.SetTableBindInfo(new FpSpread(), templet, "001", info, false));
            SheetView sheet = table.Sheets[0];
            Assert.Equal("42", sheet.Cells[2, 2].Text);
            sheet.Cells[2, 1].Text = "5";
            // Setting B3 to 5 recalculates C3 to 10; the stored formula has no leading "=".
            Assert.Equal("10", sheet.Cells[2, 2].Text);
            Assert.Equal("B3*2", sheet.Cells[2, 2].Formula);
        }

        [Fact]
        public void PropertyChangeUndoesAndRedoes()
        {
            FpSpread spread = new FpSpread();
            SheetView sheet = NewSheet(3, 3);
            spread.Sheets.Add(sheet);
            Cell range = sheet.Cells[0, 0, 1, 1];
            // PerformUndoAction applies the alignment to A1:B2 and records it, so Undo and Redo
            // can revert and reapply it.
            spread.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(range, "HorizontalAlignment", CellHorizontalAlignment.Center));
            Assert.Equal(CellHorizontalAlignment.Center, sheet.Cells[1, 1].HorizontalAlignment);
            Assert.True(spread.UndoManager.CanUndo);
            spread.UndoManager.Undo();
            Assert.NotEqual(CellHorizontalAlignment.Center, sheet.Cells[1, 1].HorizontalAlignment);
            spread.UndoManager.Redo();
            Assert.Equal(CellHorizontalAlignment.Center, sheet.Cells[0, 0].HorizontalAlignment);
        }
    }
}
