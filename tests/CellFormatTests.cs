using System;
using System.Linq;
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
    // 用户表右键“设置单元格格式”：从运行目录加载 InputMan 插件，打开单元格类型对话框，确定后把选的类型设到选中的单元格
    public class CellFormatTests
    {
        [Fact]
        public void SetCellFormatAppliesPluginTypeToSelection()
        {
            ucExcelGrid grid = new ucExcelGrid(null, new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.Datafile, Function.GetRunPath("工程管理\\localdb.jrzl")), null);
            SheetView sheet = grid.fpSpread.ActiveSheet;
            sheet.AddSelection(1, 1, 2, 2);
            bool shown = false;
            // 对话框打开后像用户那样选“插件”，按确定
            EventHandler answer = (s, e) =>
            {
                CellTypeDlgV3 dlg = Application.OpenForms.OfType<CellTypeDlgV3>().FirstOrDefault();
                // Idle fires repeatedly, also before the dialog is shown; returning early waits
                // for a later tick.
                if (dlg == null || !dlg.Visible) return;
                shown = true;
                ComboBox type = FindCombo(dlg);
                type.SelectedIndex = (int)DesignerMain.CellTypeEnum.PluginCellType;
                dlg.DialogResult = DialogResult.OK;
            };
            // SetCellFormat blocks in the dialog's message loop, so the answer has to be hooked to
            // Idle before the call and unhooked after it, or it keeps firing in later tests.
            Application.Idle += answer;
            grid.SetCellFormat();
            Application.Idle -= answer;

            Assert.True(shown);
            // AddSelection(1, 1, 2, 2) covers rows 1–2 and columns 1–2, so (2,2) is its last cell
            // and (0,0) lies outside and must keep no type.
            Assert.IsType<TextCellType>(sheet.Cells[2, 2].CellType);
            Assert.Null(sheet.Cells[0, 0].CellType);
            grid.Dispose();
        }

        private static ComboBox FindCombo(Control c)
        {
            // Depth-first search; the type list has to be the first ComboBox in control order.
            return c as ComboBox ?? c.Controls.Cast<Control>().Select(FindCombo).FirstOrDefault(x => x != null);
        }
    }
}
