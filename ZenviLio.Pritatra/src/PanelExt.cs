/*
 * Sets double buffering and ResizeRedraw once in the constructor, so the panel repaints fully on
 * every resize.
 */
using System.Windows.Forms;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// 主窗体中放置工程窗口的面板（双缓冲，背景图拉伸时不闪烁）
    /// </summary>
    public class PanelExt : Panel
    {
        public PanelExt()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }
    }
}
