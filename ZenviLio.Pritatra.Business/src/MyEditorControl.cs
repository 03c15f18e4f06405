// MyCellType 的编辑控件，一个无边框文本框，表格控件把它放在单元格上编辑文本。
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    public class MyEditorControl : TextBox
    {
        public MyEditorControl()
        {
            // No border, so the text box blends into the cell it is placed over.
            this.BorderStyle = BorderStyle.None;
        }
    }
}
