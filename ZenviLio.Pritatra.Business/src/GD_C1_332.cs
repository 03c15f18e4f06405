/*
 * Starts from the row and column positions that GD_C1_331 sets up and lets the active sheet
 * override each one. A row or column tagged "8,GD-C1-332,<name>" replaces that index, and when the
 * lookup returns null the inherited value stays.
 */
using FarPoint.Win.Spread;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 同条件养护混凝土抗压强度统计、评定记录：计算与 GD_C1_331 相同，
    /// 行、列位置取自模板中 "8,GD-C1-332,…" 标记
    /// </summary>
    public class GD_C1_332 : GD_C1_331
    {
        public GD_C1_332(FpSpread Spread)
            : base(Spread)
        {
            SheetView sheet = Spread.ActiveSheet;
            StartRowIndex = sheet.Rows["8,GD-C1-332,StartRowIndex"] == null ? StartRowIndex : sheet.Rows["8,GD-C1-332,StartRowIndex"].Index;
            EndRowIndex = sheet.Rows["8,GD-C1-332,EndRowIndex"] == null ? EndRowIndex : sheet.Rows["8,GD-C1-332,EndRowIndex"].Index;
            PartialTextColumnIndex = ColumnIndex(sheet, "PartialTextColumnIndex", PartialTextColumnIndex);
            StrongGradeColumnIndex = ColumnIndex(sheet, "StrongGradeColumnIndex", StrongGradeColumnIndex);
            TestStrongValueColumnIndex = ColumnIndex(sheet, "TestStrongValueColumnIndex", TestStrongValueColumnIndex);
            RunuptoSensitiveColumnIndex = ColumnIndex(sheet, "RunuptoSensitiveColumnIndex", RunuptoSensitiveColumnIndex);
        }

        /// <summary>
        /// Same fallback for columns. For example, a column tagged
        /// "8,GD-C1-332,StrongGradeColumnIndex" at index 6 gives 6; with no such column, the passed
        /// index comes back.
        /// </summary>
        private static int ColumnIndex(SheetView sheet, string name, int index)
        {
            Column column = sheet.Columns["8,GD-C1-332," + name];
            return column == null ? index : column.Index;
        }
    }
}
