/*
 * Builds a fixed-size about box whose only content is a top-docked label filled from the MainPro
 * passed in, plus an OK button that closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// 关于软件：软件名称、版本、公司、地址、电话和网址
    /// </summary>
    public class frmAboutForm : BForm
    {
        private MainPro m_MainPro;
        private Label m_Label;

        public frmAboutForm(MainPro mainPro)
        {
            m_MainPro = mainPro;
            this.FormText = "关于 " + mainPro.SoftwareName;
            this.ShowButtons(false, false, false, true);
            this.ShowButtonCancel = false;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_Label = new Label();
            m_Label.Dock = DockStyle.Top;
            m_Label.Height = 150;
            m_Label.Padding = new Padding(12);
            this.panelCenter.Controls.Add(m_Label);
            this.btnOK.Click += (s, e) => this.Close();
            this.Size = new Size(460, 260);
            // This assignment fills the label once at construction with an empty version, so the
            // details show even if Version is never set. Each later assignment rebuilds the whole
            // text.
            Version = string.Empty;
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string Version
        {
            set
            {
                // Version has no getter; the value only goes into the label, between the software
                // name and the company fields.
                m_Label.Text = string.Format("{0}\r\n版本：{1}\r\n\r\n{2}\r\n{3}\r\n{4}\r\n{5}", m_MainPro.SoftwareName, value,
                    m_MainPro.CompanyName, m_MainPro.Address, m_MainPro.Telephone, m_MainPro.WebSite);
            }
        }
    }
}
