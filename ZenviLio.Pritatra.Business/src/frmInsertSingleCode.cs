// 插入条形码窗口，确认表格编号并选择条形码图片（文件名为“表格编号.jpg/.jpeg”）所在的文件夹。
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 插入条形码：确定后 TableNO 为表格编号，ImagePath 为条形码图片所在文件夹
    /// </summary>
    public class frmInsertSingleCode : BForm
    {
        /// <summary>
        /// Table number; together with the folder it names the barcode file "number.jpg" or
        /// "number.jpeg".
        /// </summary>
        private TextBox m_txtTableNO;
        /// <summary>
        /// Folder holding the barcode images.
        /// </summary>
        private TextBox m_txtPath;

        public frmInsertSingleCode()
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(440, 144);
            this.m_txtTableNO = new TextBox { Location = new Point(84, 14), Size = new Size(250, 21) };
            this.m_txtPath = new TextBox { Location = new Point(84, 44), Size = new Size(250, 21) };
            Button btnBrowse = new Button { Location = new Point(342, 43), Size = new Size(80, this.btnOK.Height), Text = "浏览..." };
            btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.panelCenter.Controls.AddRange(new Control[] {
                new Label { Location = new Point(12, 18), AutoSize = true, Text = "表格编号：" }, this.m_txtTableNO,
                new Label { Location = new Point(12, 48), AutoSize = true, Text = "条码目录：" }, this.m_txtPath, btnBrowse });
            this.btnCancel.Text = "取消";
            // OK closes the window directly with no check, so TableNO or ImagePath may come back
            // empty.
            this.btnOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "插入条形码";
            this.ShowButtons(false, false, false, true);
        }

        /// <summary>
        /// The getter trims and the setter stores as given: setting " T01 " shows the spaces but
        /// reads back "T01".
        /// </summary>
        public string TableNO
        {
            get { return this.m_txtTableNO.Text.Trim(); }
            set { this.m_txtTableNO.Text = value; }
        }

        public string ImagePath
        {
            get { return this.m_txtPath.Text.Trim(); }
            set { this.m_txtPath.Text = value; }
        }

        /// <summary>
        /// 选中一个条形码图片：文件夹填入条码目录，文件名（不含扩展名）填入表格编号
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "条形码图片(*.jpg;*.jpeg)|*.jpg;*.jpeg";
                // Starts in the current folder only when it exists; otherwise the dialog uses its
                // own default.
                if (Directory.Exists(this.ImagePath)) dialog.InitialDirectory = this.ImagePath;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // Picking T01.jpeg inside folder codes sets the folder box to codes and the number
                // box to "T01", replacing both earlier values.
                this.ImagePath = Path.GetDirectoryName(dialog.FileName);
                this.TableNO = Path.GetFileNameWithoutExtension(dialog.FileName);
            }
        }
    }
}
