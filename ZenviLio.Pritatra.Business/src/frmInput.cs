// 单行文本输入窗口（重命名、新建文件夹、保存为范例、编辑节点、输入密码）。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 单行文本输入：确定后 ReturnText 为输入的文本
    /// </summary>
    public class frmInput : BForm
    {
        private TextBox m_txtInput;

        /// <summary>
        /// caption becomes the window title; text is the starting value, selected in full so typing
        /// replaces it.
        /// </summary>
        public frmInput(string caption, string text)
        {
            // 按钮先锚定到右下角，再改窗口大小，按钮随之移动
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(352, 116);
            this.m_txtInput = new TextBox();
            this.m_txtInput.Name = "txtInput";
            this.m_txtInput.Location = new Point(12, 24);
            this.m_txtInput.Size = new Size(322, 21);
            this.m_txtInput.Text = text;
            this.panelCenter.Controls.Add(this.m_txtInput);
            this.btnCancel.Text = "取消";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // Enter goes through btnOK_Click, so the same empty check applies.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = caption;
            this.ShowButtons(false, false, false, true);
            this.ActiveControl = this.m_txtInput;
            this.m_txtInput.SelectAll();
        }

        /// <summary>
        /// Stays null unless OK is accepted.
        /// </summary>
        public string ReturnText { get; private set; }

        /// <summary>
        /// 输入密码时用掩码字符显示
        /// </summary>
        public void SetPasswordChar(char c)
        {
            this.m_txtInput.PasswordChar = c;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 密码原样返回；名称去掉首尾空白，且不能为空
            string text = this.m_txtInput.PasswordChar == '\0' ? this.m_txtInput.Text.Trim() : this.m_txtInput.Text;
            // Only a name is rejected when empty; in password mode an empty input comes back as an
            // empty string.
            if (text == string.Empty && this.m_txtInput.PasswordChar == '\0')
            {
                MessageBox.Show(this, "请输入内容.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_txtInput.Focus();
                return;
            }
            this.ReturnText = text;
            // Setting DialogResult closes the modal window; cancelling leaves ReturnText null.
            this.DialogResult = DialogResult.OK;
        }
    }
}
