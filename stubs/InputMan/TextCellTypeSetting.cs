// 替代品：InputMan 插件的文本单元格类型设置。程序从运行目录加载本程序集，取导出类型中
// 实现 IPluginCellTypeSetting、类型名含“TextCell”的一个，交给单元格类型对话框。
using FarPoint.Win.Spread.CellType;

namespace GrapeCity.Win.PluginInputMan
{
    /// <summary>
    /// Supplies a text cell type; GetProperty answers only DisplayName.
    /// </summary>
    public class TextCellTypeSetting : IPluginCellTypeSetting
    {
        // 对话框确定时设到选区的单元格类型
        public BaseCellType CellType { get; set; } = new TextCellType();

        // 只有“DisplayName”（对话框按它找回设置）
        public object GetProperty(string name)
        {
            return name == "DisplayName" ? "文本" : null;
        }
    }
}
