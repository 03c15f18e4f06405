// 替代品：FarPoint.Excel 的 Excel 打开/保存标志（只有代码用到的成员）。
namespace FarPoint.Excel
{
    public enum ExcelOpenFlags
    {
        None = 0,
        NoFlagsSet = 0
    }

    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0
    }
}
