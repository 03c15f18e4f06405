/*
 * Text cell type whose SubEditor is a MyEditorControl created once per cell type instance.
 */
using FarPoint.Win.Spread.CellType;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 自定义控件
    /// </summary>
   public class MyCellType : TextCellType
    {
        public MyCellType() : base()
        {
            this.SubEditor = new MyEditorControl();
        }
    }
}
