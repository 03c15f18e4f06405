/*
 * Builds a fixed-size dialog whose OK and Cancel buttons are hidden and whose centre panel holds
 * one filling label, so the form offers no button of its own to dismiss it.
 */
using System.Drawing;
using System.Windows.Forms;
using ZenviLio.Pritatra.Business;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// 加密锁被拔出时的提示窗口，插回后由主窗体关闭
    /// </summary>
    public class frmDogOffline : BForm
    {
        public frmDogOffline()
        {
            this.FormText = "加密锁";
            this.ShowButtons(false, false, false, false);
            this.ShowButtonOK = false;
            this.ShowButtonCancel = false;
            Label label = new Label();
            label.Text = "未检测到加密锁，请插入加密锁后继续使用。";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.panelCenter.Controls.Add(label);
            this.Size = new Size(360, 150);
        }
    }
}
