// 新建工程对话框（原窗体缺失）
// 按输入的工程名称、编号、保存位置、密码和所选资料库，由随程序提供的空白工程复制出新的工程文件。
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ZenviLio.Pritatra.Tests")]

namespace ZenviLio.Pritatra.Business
{
    public class frmNewEngineer : BForm
    {
        /// <summary>
        /// Template library database; its root rows fill the library list.
        /// </summary>
        private IDataBase m_IDBLibrfile;
        /// <summary>
        /// Built from the local database; gives the default save folder and is handed to the new
        /// project's EngineerInfo.
        /// </summary>
        private LocalSystemSet m_SystemSet;
        private TextBox m_txtName;
        private TextBox m_txtNO;
        private TextBox m_txtPath;
        private TextBox m_txtPassword;
        private TextBox m_txtPassword2;
        private ComboBox m_cbbLibrary;
        private Button m_btnPath;

        public frmNewEngineer(IDataBase library, IDataBase local)
        {
            // The controls must exist before the path box and library list are filled below.
            InitializeComponent();
            ShowButtons(false, false, false, true);
            m_IDBLibrfile = library;
            m_SystemSet = new LocalSystemSet(local);
            m_txtPath.Text = m_SystemSet.EngineerOpenDefaultPath;
            LoadDBLibraryList();
        }

        /// <summary>新工程文件的访问对象（未设密码，由调用方按需设置）</summary>
        public IDataBase IDBDataFile { get; private set; }
        /// <summary>
        /// Set by CreateEngineer, after the new ID, name and number are written.
        /// </summary>
        public EngineerInfo EnginInfo { get; private set; }
        /// <summary>明文密码，LocalEngineer 保存时加密</summary>
        public string EngineerPassword { get; private set; }
        public string LibraryID { get; private set; }
        public string EngineerName { get; private set; }
        public string EngineerNO { get; private set; }

        private void LoadDBLibraryList()
        {
            // 库的根节点是 ParentTempletTableID = 0 的模板行
            DataTable dt = m_IDBLibrfile.Query("select * from TempletTable where ParentTempletTableID = 0 order by LibraryID");
            foreach (DataRow row in dt.Rows)
            {
                // Texts is what the list shows; Values carries the LibraryID that CreateEngineer
                // gives the new project.
                m_cbbLibrary.Items.Add(new ComboxItem()
                {
                    Texts = row["TempletTableName"].ToString(),
                    Values = row["LibraryID"].ToString()
                });
            }
            // The first library is preselected so an untouched list passes the check in
            // btnOK_Click; with no root rows SelectedItem stays null and OK reports it.
            if (m_cbbLibrary.Items.Count > 0) m_cbbLibrary.SelectedIndex = 0;
            dt.Dispose();
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            // The folder browser starts at whatever the path box holds.
            folder.SelectedPath = m_txtPath.Text;
            if (folder.ShowDialog(this) == DialogResult.OK)
            {
                m_txtPath.Text = folder.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = m_txtName.Text.Trim();
            string folder = m_txtPath.Text.Trim();
            // Stays null when every check passes; the checks run in order and only the first
            // failure is shown, so name "a/b" with an empty folder reports the character error.
            // Two empty password boxes count as matching, so a project without a password is
            // allowed.
            string message = null;
            if (name == string.Empty) message = "请输入工程名称.";
            // 工程名称即文件名
            else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) message = "工程名称不能包含 \\ / : * ? \" < > | 等字符.";
            else if (folder == string.Empty) message = "请选择工程保存位置.";
            else if (m_cbbLibrary.SelectedItem == null) message = "请选择资料库.";
            else if (m_txtPassword.Text != m_txtPassword2.Text) message = "两次输入的密码不一致.";
            // 不覆盖已有的工程文件
            else if (File.Exists(Path.Combine(folder, name + ".jrzl"))) message = "该位置已有同名的工程文件，请更换工程名称或保存位置.";
            if (message != null)
            {
                MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The password is passed untrimmed, unlike name, number and folder.
            CreateEngineer(name, m_txtNO.Text.Trim(), folder, m_txtPassword.Text, (ComboxItem)m_cbbLibrary.SelectedItem);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 复制空白工程为 folder/name.jrzl，换上新的工程 ID，写入名称、编号和所选资料库，然后设置各属性。
        /// </summary>
        internal void CreateEngineer(string name, string no, string folder, string password, ComboxItem library)
        {
            // Has no effect when the folder already exists.
            Directory.CreateDirectory(folder);
            string fileName = Path.Combine(folder, name + ".jrzl");
            // File.Copy without overwrite throws when fileName already exists, which is why
            // btnOK_Click checks for the file first.
            File.Copy(Function.GetRunPath("工程管理\\NewEngineering.jrzl"), fileName);
            // 安装目录中的空白工程可能是只读的，复制出的文件要能写
            File.SetAttributes(fileName, FileAttributes.Normal);
            // Opens the copied file; everything below writes into it.
            IDataBase db = new SQLite(DataBaseType.Datafile, fileName);
            EngineerInfo info = new EngineerInfo(db);
            // 空白工程带固定的工程 ID：换成新 ID 后重读，各项才带上新 ID
            info.UpdateID(Guid.NewGuid().ToString());
            info.ReloadEngineerInfo();
            info.LocalSystemSet = m_SystemSet;
            info.SetValue("工程基本信息", "工程名称", name);
            info.SetValue("工程基本信息", "工程编号", no);
            // info.EngineerID is read after UpdateID, so the library link carries the new ID.
            LibraryEnginnering lib = new LibraryEnginnering(db)
            {
                EngineerID = info.EngineerID,
                LibraryID = library.Values,
                LibraryShortName = library.Texts
            };
            // The link is added to LibraryInfo only when it was saved.
            if (lib.Save()) info.LibraryInfo.Add(lib);

            // The properties are set only after all steps above succeed; if a step throws they
            // keep their old values and btnOK_Click never sets DialogResult.
            IDBDataFile = db;
            EnginInfo = info;
            EngineerPassword = password;
            LibraryID = library.Values;
            EngineerName = name;
            EngineerNO = no;
        }

        /// <summary>在第 row 行加一个标题和输入控件</summary>
        private T AddRow<T>(int row, string caption, T control, int width) where T : Control
        {
            Label label = new Label();
            label.AutoSize = true;
            // Rows are 34 px apart and the label sits 4 px below its control's top so the text
            // lines up; the third row's control is at y 88, next to the browse button at 87.
            label.Location = new Point(16, 24 + row * 34);
            label.Text = caption;
            control.Location = new Point(90, 20 + row * 34);
            control.Size = new Size(width, 21);
            // TabIndex equals the row, so Tab follows the rows; the browse button (6) and OK (7)
            // come after row 5.
            control.TabIndex = row;
            panelCenter.Controls.Add(label);
            panelCenter.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Lays out six rows through AddRow; the path box is 244 wide, ending at x 334, so the
        /// browse button fits at x 340.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCenter.SuspendLayout();
            base.SuspendLayout();
            this.panelCenter.BackColor = Color.White;
            this.m_txtName = AddRow(0, "工程名称", new TextBox(), 330);
            this.m_txtNO = AddRow(1, "工程编号", new TextBox(), 330);
            this.m_txtPath = AddRow(2, "保存位置", new TextBox(), 244);
            this.m_cbbLibrary = AddRow(3, "资料库", new ComboBox(), 330);
            this.m_cbbLibrary.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_txtPassword = AddRow(4, "工程密码", new TextBox(), 330);
            this.m_txtPassword.PasswordChar = '*';
            this.m_txtPassword2 = AddRow(5, "确认密码", new TextBox(), 330);
            this.m_txtPassword2.PasswordChar = '*';
            this.m_btnPath = new Button();
            this.m_btnPath.BackColor = SystemColors.Control;
            this.m_btnPath.FlatAppearance.BorderSize = 0;
            this.m_btnPath.FlatStyle = FlatStyle.Flat;
            this.m_btnPath.ForeColor = Color.Black;
            this.m_btnPath.Location = new Point(340, 87);
            this.m_btnPath.Size = new Size(80, 23);
            this.m_btnPath.TabIndex = 6;
            this.m_btnPath.Text = "浏览...";
            this.m_btnPath.UseVisualStyleBackColor = false;
            this.m_btnPath.Click += new EventHandler(this.btnPath_Click);
            this.panelCenter.Controls.Add(this.m_btnPath);
            this.btnOK.Location = new Point(254, 232);
            this.btnOK.TabIndex = 7;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(340, 232);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(444, 292);
            base.FormText = "新建工程";
            base.Name = "frmNewEngineer";
            this.Text = "新建工程";
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
