// 数字框：更新文本后清除“正在设置文本”标志，程序中的 NumericUpDown 都用它。
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 更新文本后清除“正在设置文本”标志（Windows 设置文本时即清除）。Mono 在文本未变时留着它，用户接着输入的数字不被解析
    /// </summary>
    internal class CountUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            this.ChangingText = false;
        }
    }
}
