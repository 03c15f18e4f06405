/*
 * The grid and the templet manager are built directly, with no project window. Their private click
 * handlers run through reflection with a null sender, and the tests then check sheet state. The
 * cell-type dialog opened by SetCellFormat is answered from Application.Idle, which keeps firing
 * inside a modal dialog's message loop. The handler is removed once the blocking call returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Design;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 用户表右键“设置单元格格式”：从运行目录加载 InputMan 插件，打开单元格类型对话框，确定后把选的类型设到选中的单元格；
    // 用户表和模板管理中的单元格命令：拆分单元格、添加行列、字体大小
    public class CellFormatTests
    {
        private static void Click(object owner, string handler, EventArgs e = null)
        {
            // Handlers get a null sender, so only handlers that ignore the sender can be driven
            // this way.
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });
        }

        private static SheetView TempletSheet(frmTempletManage form)
        {
            return ((FpSpread)typeof(frmTempletManage).GetField("fpSpreadTemplet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).ActiveSheet;
        }

        private static ucExcelGrid NewGrid()
        {
            // The first and last constructor arguments are null, and the local database is opened
            // straight from the run folder.
            return new ucExcelGrid(null, new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.Datafile, Function.GetRunPath("工程管理\\localdb.jrzl")), null);
        }

        [Fact]
        public void SetCellFormatAppliesPluginTypeToSelection()
        {
            ucExcelGrid grid = NewGrid();
            SheetView sheet = grid.fpSpread.ActiveSheet;
            // AddSelection takes row, column, row count and column count: rows 1–2 and columns
            // 1–2, so [2,2] is the far corner and [0,0] lies outside.
            sheet.AddSelection(1, 1, 2, 2);
            bool shown = false;
            // 对话框打开后像用户那样选“插件”，按确定
            EventHandler answer = (s, e) =>
            {
                CellTypeDlgV3 dlg = Application.OpenForms.OfType<CellTypeDlgV3>().FirstOrDefault();
                // The form can exist before it is visible; answering only a visible dialog avoids
                // acting before it is shown.
                if (dlg == null || !dlg.Visible) return;
                shown = true;
                ComboBox type = FindCombo(dlg);
                // Casting the designer enum to an index relies on the combo box listing cell types
                // in enum order.
                type.SelectedIndex = (int)DesignerMain.CellTypeEnum.PluginCellType;
                // Setting DialogResult on a modal form closes it and lets SetCellFormat continue.
                dlg.DialogResult = DialogResult.OK;
            };
            Application.Idle += answer;
            grid.SetCellFormat();
            Application.Idle -= answer;

            Assert.True(shown);
            // The chosen type lands on the selection's far corner, while the cell outside keeps no
            // type.
            Assert.IsType<TextCellType>(sheet.Cells[2, 2].CellType);
            Assert.Null(sheet.Cells[0, 0].CellType);
            grid.Dispose();
        }

        // 右键“拆分单元格”去掉合并，格中的文字留下
        [Fact]
        public void SplitCellRemovesTheMergeAndKeepsItsText()
        {
            ucExcelGrid grid = NewGrid();
            SheetView sheet = grid.fpSpread.ActiveSheet;
            // Merges a 2×2 block starting at [1,1]; the text is placed in its anchor cell.
            sheet.AddSpanCell(1, 1, 2, 2);
            sheet.Cells[1, 1].Text = "合并格";
            sheet.AddSelection(1, 1, 2, 2);
            Click(grid, "tsmiSplitCell_Click");
            Assert.Equal(1, sheet.Cells[1, 1].RowSpan);
            Assert.Equal(1, sheet.Cells[1, 1].ColumnSpan);
            Assert.Equal("合并格", sheet.Cells[1, 1].Text);
            grid.Dispose();
        }

        // 选中整行（列为 -1）或整列按“添加行/列”，在选中处插入一行/列，表只多一行/列：用户表工具栏和模板管理都是
        [Fact]
        public void AddRowOrColumnOnAWholeRowOrColumnAddsOne()
        {
            // A temp copy of the blank project file keeps the run folder's copy untouched by the
            // editor.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".jrzl");
            System.IO.File.Copy(Function.GetRunPath("工程管理\\NewEngineering.jrzl"), file);
            SQLite project = new SQLite(DataBaseType.Datafile, file);
            EngineerInfo info = new EngineerInfo(project);
            ucDataEditor editor = new ucDataEditor(project, new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.LOCDB), info, null, null);
            editor.LoadExcelControl(info);
            using (frmTempletManage form = new frmTempletManage(UserRightType.Admin))
            {
                // Each tuple holds the sheet, the object owning the handlers, the add-row handler
                // name and the add-column handler name, so both places get the same checks.
                foreach (Tuple<SheetView, object, string, string> target in new[]
                {
                    Tuple.Create(editor.ExcelGrid.fpSpread.ActiveSheet, (object)editor, "tsbAddRow_Click", "tsbAddColumn_Click"),
                    Tuple.Create(TempletSheet(form), (object)form, "ribbonButtonAddRow_Click", "ribbonButtonAddColumn_Click")
                })
                {
                    SheetView sheet = target.Item1;
                    sheet.RowCount = 5;
                    sheet.ColumnCount = 4;
                    sheet.Cells[2, 0].Text = "第三行";
                    sheet.ClearSelection();
                    // Column −1 selects the whole of row 2; inserting there pushes "第三行" from row
                    // 2 to row 3 and takes the count from 5 to 6.
                    sheet.AddSelection(2, -1, 1, -1);
                    Click(target.Item2, target.Item3);
                    Assert.Equal(6, sheet.RowCount);
                    Assert.Equal("第三行", sheet.Cells[3, 0].Text);
                    sheet.ClearSelection();
                    // Row −1 selects the whole of column 1, so one insert takes 4 columns to 5.
                    sheet.AddSelection(-1, 1, -1, 1);
                    Click(target.Item2, target.Item4);
                    Assert.Equal(5, sheet.ColumnCount);
                }
            }
            editor.Dispose();
        }

        // 模板管理中选新的字号或字体：粗体、斜体仍在
        [Fact]
        public void NewFontSizeOrNameKeepsBoldAndItalic()
        {
            using (frmTempletManage form = new frmTempletManage(UserRightType.Admin))
            {
                SheetView sheet = TempletSheet(form);
                sheet.Cells[1, 1].Font = new Font("宋体", 9, FontStyle.Bold | FontStyle.Italic);
                sheet.AddSelection(1, 1, 1, 1);
                // The handlers read the picked value from the Text of the button wrapped in the
                // event args.
                Click(form, "ribbonComboBoxFontSize_DropDownItemClicked", new RibbonItemEventArgs(new RibbonButton { Text = "14" }));
                Click(form, "ribbonComboBoxFontName_DropDownItemClicked", new RibbonItemEventArgs(new RibbonButton { Text = "黑体" }));
                // Size 14 must survive the later font-name change as well.
                Assert.Equal(14, sheet.Cells[1, 1].Font.Size);
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, sheet.Cells[1, 1].Font.Style);
            }
        }

        private static ComboBox FindCombo(Control c)
        {
            // Depth-first search returning the control itself if it is a ComboBox, else the first
            // found among its children in order, or null; the test uses the first one found as the
            // cell type list.
            return c as ComboBox ?? c.Controls.Cast<Control>().Select(FindCombo).FirstOrDefault(x => x != null);
        }
    }
}
