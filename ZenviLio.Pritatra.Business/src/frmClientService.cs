/*
 * Shows a fixed-size dialog titled 在线客服 whose embedded browser starts loading the URL given to the
 * constructor as soon as the form is built.
 */
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 在线客服，技术支持
    /// </summary>
    public partial class frmClientService : BForm
    {
        #region 构造方法

        public frmClientService(string Url)
        {
            InitializeComponent();
            this.CanResize = false;
            ShowButtons(false, false, false, true);

            FormText = "在线客服";

            webBrowser1.Navigate(Url);
        }
        #endregion
    }
}
