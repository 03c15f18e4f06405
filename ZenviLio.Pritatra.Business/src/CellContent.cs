/*
 * Plain data holder that names one cell by row and column index, plus the text to write there, as
 * built by CheckoutPart.
 */
namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 单元格内容
    /// </summary>
    public class CellContent
    {
        public int ColumnIndex
        {
            get;
            set;
        }

        public int RowIndex
        {
            get;
            set;
        }

        public string CellText
        {
            get;
            set;
        }
    }
}
