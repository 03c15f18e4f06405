// 插入图片和文字窗口，选择一张图片并输入说明文字（带预览），插入到当前单元格。
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 插入图片和文字：确定后 GetImage 为选中的图片，GetText 为说明文字
    /// </summary>
    public class frmInsertImageText : BForm
    {
        private TextBox m_txtText;
        /// <summary>
        /// Preview box; its Image is what GetImage returns and stays null until a file is chosen.
        /// </summary>
        private PictureBox m_pbImage;

        public frmInsertImageText()
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(420, 330);
            Button btnBrowse = new Button { Location = new Point(12, 12), Size = new Size(80, this.btnOK.Height), Text = "选择图片..." };
            btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.m_pbImage = new PictureBox { Location = new Point(12, 44), Size = new Size(390, 180), BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            this.m_txtText = new TextBox { Location = new Point(84, 236), Size = new Size(318, 21) };
            this.panelCenter.Controls.AddRange(new Control[] { btnBrowse, this.m_pbImage, new Label { Location = new Point(12, 240), AutoSize = true, Text = "说明文字：" }, this.m_txtText });
            this.btnCancel.Text = "取消";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "插入图片和文字";
            this.ShowButtons(false, false, false, true);
        }

        /// <summary>
        /// Optional; when set and its SaveAsETCDefaultPath exists, the file dialog opens in that
        /// folder, otherwise in the dialog's default.
        /// </summary>
        public LocalSystemSet SystemSet { get; set; }

        public Image GetImage()
        {
            // Returns the image object the preview shows, not a new one.
            return this.m_pbImage.Image;
        }

        public string GetText()
        {
            // Not required; may be empty.
            return this.m_txtText.Text;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "图片文件(*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                if (this.SystemSet != null && Directory.Exists(this.SystemSet.SaveAsETCDefaultPath)) dialog.InitialDirectory = this.SystemSet.SaveAsETCDefaultPath;
                // Cancelling the dialog keeps any image chosen earlier.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // 复制一份，不占用图片文件
                using (Image image = Image.FromFile(dialog.FileName))
                {
                    // new Bitmap draws the pixels into a separate bitmap, so disposing the
                    // file-loaded image at the end of the using block lets go of the file while
                    // the preview keeps the new bitmap.
                    this.m_pbImage.Image = new Bitmap(image);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the image is required; the text may be empty.
            if (this.m_pbImage.Image == null)
            {
                MessageBox.Show(this, "请选择图片.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
