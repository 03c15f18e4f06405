// 电子签名窗口，列出、添加、删除工程文件 ESignature 表中的签名图片；选择模式下返回选中的签名图片。
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 电子签名管理；EnabledSignnature 之后为选择模式，确定后 SignnatureImage 为选中签名的图片
    /// </summary>
    public class frmESignature : BForm
    {
        /// <summary>
        /// The order matches the type combo box: index i is stored as TypeCode i+1 in two digits,
        /// so 建设单位 is "01" and 勘察单位 is "05".
        /// </summary>
        private static readonly string[] s_TypeNames = { "建设单位", "监理单位", "施工单位", "设计单位", "勘察单位" };
        /// <summary>
        /// Project database holding the ESignature table; every list load, add and delete goes
        /// through it.
        /// </summary>
        private IDataBase m_IDBDatafile;
        private ListView m_lvSignature;
        private PictureBox m_pbImage;
        private TextBox m_txtName;
        private ComboBox m_cbType;
        private TextBox m_txtImage;

        public frmESignature(IDataBase projectFile)
        {
            this.m_IDBDatafile = projectFile;
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(600, 400);
            this.m_lvSignature = new ListView { Name = "lvSignature", Location = new Point(12, 12), Size = new Size(250, 320), View = View.Details };
            this.m_lvSignature.FullRowSelect = true;
            this.m_lvSignature.HideSelection = false;
            // Single selection, so Selected can read SelectedItems[0] and a delete removes exactly
            // one row.
            this.m_lvSignature.MultiSelect = false;
            this.m_lvSignature.Columns.Add("类型", 100);
            this.m_lvSignature.Columns.Add("姓名", 130);
            this.m_lvSignature.SelectedIndexChanged += new EventHandler(this.lvSignature_SelectedIndexChanged);
            this.m_lvSignature.DoubleClick += new EventHandler(this.lvSignature_DoubleClick);
            this.m_pbImage = new PictureBox { Location = new Point(274, 12), Size = new Size(306, 150), BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            this.m_txtName = new TextBox { Name = "txtName", Location = new Point(330, 186), Size = new Size(250, 21) };
            this.m_cbType = new ComboBox { Name = "cbType", Location = new Point(330, 216), Size = new Size(250, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_cbType.Items.AddRange(s_TypeNames);
            this.m_cbType.SelectedIndex = 0;
            this.m_txtImage = new TextBox { Name = "txtImage", Location = new Point(330, 246), Size = new Size(164, 21) };
            Button btnBrowse = new Button { Location = new Point(500, 245), Size = new Size(80, this.btnOK.Height), Text = "浏览..." };
            btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            Button btnAdd = new Button { Name = "btnAdd", Location = new Point(330, 280), Size = new Size(80, this.btnOK.Height), Text = "添加" };
            btnAdd.Click += new EventHandler(this.btnAdd_Click);
            Button btnDelete = new Button { Location = new Point(12, this.btnOK.Top), Size = new Size(80, this.btnOK.Height), Text = "删除" };
            btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.panelCenter.Controls.AddRange(new Control[] {
                this.m_lvSignature, this.m_pbImage,
                new Label { Location = new Point(274, 168), AutoSize = true, Text = "新增签名" },
                new Label { Location = new Point(274, 190), AutoSize = true, Text = "姓名：" }, this.m_txtName,
                new Label { Location = new Point(274, 220), AutoSize = true, Text = "类型：" }, this.m_cbType,
                new Label { Location = new Point(274, 250), AutoSize = true, Text = "图片：" }, this.m_txtImage, btnBrowse,
                btnAdd, btnDelete });
            // Hidden at first, so the form opens as a manager; only EnabledSignnature makes OK,
            // and with it double-click selection, available.
            this.btnOK.Visible = false;
            // btnOK_Click sets DialogResult itself, and only once a signature is selected.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "电子签名";
            this.ShowButtons(false, false, false, true);
            // Loaded last, after the list view exists and its events are wired.
            this.LoadSignatures();
        }

        public LocalSystemSet SystemSet { get; set; }

        public Image SignnatureImage { get; private set; }

        /// <summary>
        /// 切换为选择模式：显示“确定”，双击或确定返回选中签名的图片
        /// </summary>
        public void EnabledSignnature()
        {
            this.btnOK.Visible = true;
            this.btnCancel.Text = "取消";
            this.FormText = this.Text = "选择电子签名";
        }

        private void LoadSignatures()
        {
            this.m_lvSignature.Items.Clear();
            // Rows come sorted by type code and then name, so signatures of one unit type stay
            // together.
            foreach (DataRow row in this.m_IDBDatafile.Query("select * from ESignature order by TypeCode, Name").Rows)
            {
                this.AddItem(new ESignature(this.m_IDBDatafile, row));
            }
        }

        private ListViewItem AddItem(ESignature signature)
        {
            ListViewItem item = new ListViewItem(new string[] { signature.TypeName, signature.Name });
            // The ESignature is kept on the item's Tag, and Selected reads it back from there.
            item.Tag = signature;
            return this.m_lvSignature.Items.Add(item);
        }

        private ESignature Selected
        {
            // Null when nothing is selected or when the Tag is not an ESignature.
            get { return this.m_lvSignature.SelectedItems.Count == 0 ? null : this.m_lvSignature.SelectedItems[0].Tag as ESignature; }
        }

        private void lvSignature_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also empties the preview.
            this.m_pbImage.Image = this.Selected == null ? null : this.Selected.SignatureImage;
        }

        private void lvSignature_DoubleClick(object sender, EventArgs e)
        {
            // In manage mode a double-click does nothing; in selection mode it acts as OK.
            if (this.btnOK.Visible) this.btnOK_Click(sender, e);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "图片文件(*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                // Starts in the configured default folder only when SystemSet is set and that
                // folder exists; otherwise the dialog's own default applies.
                if (this.SystemSet != null && Directory.Exists(this.SystemSet.SaveAsETCDefaultPath)) dialog.InitialDirectory = this.SystemSet.SaveAsETCDefaultPath;
                if (dialog.ShowDialog(this) == DialogResult.OK) this.m_txtImage.Text = dialog.FileName;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = this.m_txtName.Text.Trim();
            // Requires a non-blank name and an existing file path. The type always has a value,
            // since the combo is a drop-down list that starts at index 0.
            if (name == string.Empty || !File.Exists(this.m_txtImage.Text))
            {
                MessageBox.Show(this, "请输入姓名并选择签名图片.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ESignature signature = new ESignature(this.m_IDBDatafile);
            signature.Name = name;
            // For example, selected index 2 (施工单位) becomes "03".
            signature.TypeCode = (this.m_cbType.SelectedIndex + 1).ToString("d2");
            signature.TypeName = this.m_cbType.Text;
            // 复制一份，不占用图片文件
            using (Image image = Image.FromFile(this.m_txtImage.Text))
            {
                signature.SignatureImage = new Bitmap(image);
            }
            // On a failed save, the list and the inputs stay unchanged so the user can try again.
            if (!signature.Save())
            {
                MessageBox.Show(this, "添加电子签名失败!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The new item is appended at the end, not in type and name order; it takes its sorted
            // place only when the form is opened again.
            this.AddItem(signature).Selected = true;
            // The chosen type is kept for the next entry; only the name and path are cleared.
            this.m_txtName.Text = this.m_txtImage.Text = string.Empty;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.Selected == null) return;
            if (MessageBox.Show(this, string.Format("确定要删除“{0}”的电子签名吗?", this.Selected.Name), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            this.DeleteSelected();
        }

        private void DeleteSelected()
        {
            // The delete runs against the database first, and the row leaves the list only if it
            // succeeds.
            if (!this.Selected.Delete())
            {
                MessageBox.Show(this, "删除电子签名失败!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.m_lvSignature.SelectedItems[0].Remove();
            this.m_pbImage.Image = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reached by OK or, in selection mode, by a double-click; with nothing selected, the
            // form stays open.
            if (this.Selected == null)
            {
                MessageBox.Show(this, "请选择一个电子签名.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.SignnatureImage = this.Selected.SignatureImage;
            this.DialogResult = DialogResult.OK;
        }
    }
}
