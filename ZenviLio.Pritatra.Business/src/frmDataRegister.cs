/*
 * Registration dialog for a lock object. The constructor shows the lock's number and hardware ID
 * as read-only text. The Load handler locks every input once the lock is already an official user.
 * The OK click passes the trimmed code and company name to Register. Only a successful Register
 * sets UserRight to Admin and closes the dialog with OK.
 */
namespace ZenviLio.Pritatra.Business
{
    using JRControls;
    using ZenviLio.Pritatra.Common;
    using ZenviLio.Pritatra.Data;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmDataRegister : BForm
    {
        private IDataBase m_IDBLibrfile;
        private GreenDog m_Dog;
        private IContainer components = null;
        private ColumnHeader columnHeader2;
        private TextBox txtCompanyName;
        private Label label2;
        private Label label1;
        private ListView lvLibrarys;
        private ImageList LVImageList;
        private TextBox txtRegCode;
        private TextBox txtHardwareID;
        private TextBox txtLockNumber;
        private Label labelHint;
        private Label label4;
        private Label label3;
        private Label label6;

        /// <summary>
        /// Dog must be non-null, because its lock number and hardware ID are read here. The
        /// database reference is only stored, for the query in LoadLibrary.
        /// </summary>
        public frmDataRegister(IDataBase IDBLibrary, GreenDog Dog)
        {
            this.InitializeComponent();
            this.m_IDBLibrfile = IDBLibrary;
            this.m_Dog = Dog;
            this.CanResize = false;
            base.HiddleButtons();
            base.FormText = "资料注册";
            this.txtLockNumber.Text = this.m_Dog.LockNumber;
            this.txtHardwareID.Text = this.m_Dog.LockHardwareID;
        }

        /// <summary>
        /// The code is trimmed before the empty check, so input of only spaces counts as empty.
        /// After a failed Register the dialog stays open and UserRight is left unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string regCode = this.txtRegCode.Text.Trim();
            if (regCode == string.Empty)
            {
                MessageBox.Show(this, "请输入注册码.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.m_Dog.Register(regCode, this.txtCompanyName.Text.Trim()))
            {
                MessageBox.Show(this, "加密锁激活成功！欢迎成为正式用户！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.UserRight = UserRightType.Admin;
                // Setting DialogResult closes the modal dialog, so the caller can then read the
                // Admin right.
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "输入的注册码不正确，请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDataRegister));
            this.lvLibrarys = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.LVImageList = new ImageList(this.components);
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtCompanyName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.labelHint = new Label();
            this.txtLockNumber = new TextBox();
            this.txtHardwareID = new TextBox();
            this.txtRegCode = new TextBox();
            this.label6 = new Label();
            base.panelCenter.SuspendLayout();
            base.SuspendLayout();
            base.panelCenter.BackColor = Color.White;
            base.panelCenter.Controls.Add(this.label6);
            base.panelCenter.Controls.Add(this.txtRegCode);
            base.panelCenter.Controls.Add(this.txtHardwareID);
            base.panelCenter.Controls.Add(this.txtLockNumber);
            base.panelCenter.Controls.Add(this.labelHint);
            base.panelCenter.Controls.Add(this.label4);
            base.panelCenter.Controls.Add(this.label3);
            base.panelCenter.Controls.Add(this.txtCompanyName);
            base.panelCenter.Controls.Add(this.label2);
            base.panelCenter.Controls.Add(this.label1);
            base.panelCenter.Controls.Add(this.lvLibrarys);
            base.panelCenter.Size = new Size(0x1fb, 214);
            base.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            base.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            base.panelCenter.Controls.SetChildIndex(this.lvLibrarys, 0);
            base.panelCenter.Controls.SetChildIndex(this.label1, 0);
            base.panelCenter.Controls.SetChildIndex(this.label2, 0);
            base.panelCenter.Controls.SetChildIndex(this.txtCompanyName, 0);
            base.panelCenter.Controls.SetChildIndex(this.label3, 0);
            base.panelCenter.Controls.SetChildIndex(this.label4, 0);
            base.panelCenter.Controls.SetChildIndex(this.labelHint, 0);
            base.panelCenter.Controls.SetChildIndex(this.txtLockNumber, 0);
            base.panelCenter.Controls.SetChildIndex(this.txtHardwareID, 0);
            base.panelCenter.Controls.SetChildIndex(this.txtRegCode, 0);
            base.panelCenter.Controls.SetChildIndex(this.label6, 0);
            base.btnCancel.FlatAppearance.BorderSize = 0;
            base.btnCancel.Location = new Point(0x18b, 181);
            base.btnOK.FlatAppearance.BorderSize = 0;
            base.btnOK.Location = new Point(0x147, 181);
            base.btnOK.Text = "注册";
            base.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.lvLibrarys.Columns.AddRange(new ColumnHeader[] { this.columnHeader2 });
            this.lvLibrarys.FullRowSelect = true;
            this.lvLibrarys.GridLines = true;
            this.lvLibrarys.HeaderStyle = ColumnHeaderStyle.None;
            this.lvLibrarys.Location = new Point(13, 172);
            this.lvLibrarys.Name = "lvLibrarys";
            this.lvLibrarys.Size = new Size(0x23, 0x20);
            this.lvLibrarys.SmallImageList = this.LVImageList;
            this.lvLibrarys.TabIndex = 0x13;
            this.lvLibrarys.UseCompatibleStateImageBehavior = false;
            this.lvLibrarys.View = View.Details;
            this.lvLibrarys.Visible = false;
            this.columnHeader2.Width = 0x1a2;
            this.LVImageList.ImageStream = (ImageListStreamer)resources.GetObject("LVImageList.ImageStream");
            this.LVImageList.TransparentColor = Color.Transparent;
            this.LVImageList.Images.SetKeyName(0, "AcceptInvitation.png");
            this.LVImageList.Images.SetKeyName(1, "Lock.png");
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 0x61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x29, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "注册码";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 0x89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 0x15;
            this.label2.Text = "购买单位";
            this.txtCompanyName.Location = new Point(0x51, 0x85);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(0x19c, 0x15);
            this.txtCompanyName.TabIndex = 0x17;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 0x11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x18;
            this.label3.Text = "加密锁号";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 0x39);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x29, 12);
            this.label4.TabIndex = 0x19;
            this.label4.Text = "序列号";
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new Point(11, 0xc0);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new Size(275, 12);
            this.labelHint.TabIndex = 0x1a;
            this.labelHint.Text = "提示:加密锁只需注册一次就可以在任意电脑上使用";
            this.txtLockNumber.BackColor = SystemColors.Control;
            this.txtLockNumber.Location = new Point(0x51, 0xd);
            this.txtLockNumber.Name = "txtLockNumber";
            this.txtLockNumber.ReadOnly = true;
            this.txtLockNumber.Size = new Size(0x19c, 0x15);
            this.txtLockNumber.TabIndex = 0x1b;
            this.txtHardwareID.BackColor = SystemColors.Control;
            this.txtHardwareID.Location = new Point(0x51, 0x35);
            this.txtHardwareID.Name = "txtHardwareID";
            this.txtHardwareID.ReadOnly = true;
            this.txtHardwareID.Size = new Size(0x19c, 0x15);
            this.txtHardwareID.TabIndex = 0x1c;
            this.txtRegCode.Location = new Point(0x51, 0x5d);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new Size(0x19c, 0x15);
            this.txtRegCode.TabIndex = 0x1d;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x4f, 0x76);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xf5, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "提示:请连续录入注册密码,字母需用大写....";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x201, 242);
            base.Name = "frmDataRegister";
            base.ShowBoxClose = true;
            base.ShowBoxControl = true;
            base.ShowBoxMax = true;
            base.ShowBoxMin = true;
            base.ShowButtonCancel = true;
            base.ShowButtonOK = true;
            this.Text = "frmDataRegister";
            base.Load += new EventHandler(this.frmDataRegister_Load);
            base.Controls.SetChildIndex(base.panelCenter, 0);
            base.panelCenter.ResumeLayout(false);
            base.panelCenter.PerformLayout();
            base.ResumeLayout(false);
        }

        private void LoadLibrary()
        {
            string cmdText = "select * from templettable where ParentTempletTableID = 0 order by LibraryID asc";
            DataTable dt = this.m_IDBLibrfile.Query(cmdText);
            ListViewItem item = null;
            foreach (DataRow row in dt.Rows)
            {
                item = new ListViewItem();
                item.Text = row["TempletTableName"].ToString();
                // PadLeft pads the tag to at least two characters: LibraryID 7 becomes "07", and
                // 12 stays "12".
                item.Tag = row["LibraryID"].ToString().PadLeft(2, '0');
                item.ImageIndex = 0;
                this.lvLibrarys.Items.Add(item);
            }
            // After the loop, item holds the last row's entry, which alone gets image 1. It stays
            // null when the query returns no rows, so no image is changed.
            if (item != null)
            {
                item.ImageIndex = 1;
            }
            // The single column is 10 pixels narrower than the list, so it fills the width.
            this.lvLibrarys.Columns[0].Width = this.lvLibrarys.Width - 10;
            dt.Dispose();
        }

        private void frmDataRegister_Load(object sender, EventArgs e)
        {
            // When already registered, the stored code and company are shown read-only. They take
            // the hardware ID box's gray background, and OK is disabled.
            if (this.m_Dog.IsOfficialUser)
            {
                this.labelHint.Text = "提示:加密锁已成功激活，您是正式用户.";
                this.btnOK.Enabled = false;
                this.txtRegCode.Text = this.m_Dog.RegCode;
                this.txtRegCode.ReadOnly = true;
                this.txtRegCode.BackColor = this.txtHardwareID.BackColor;
                this.txtCompanyName.Text = this.m_Dog.CompanyName;
                this.txtCompanyName.ReadOnly = true;
                this.txtCompanyName.BackColor = this.txtHardwareID.BackColor;
            }
        }

        /// <summary>
        /// Keeps the default value of UserRightType unless a registration succeeds.
        /// </summary>
        public UserRightType UserRight { get; set; }
    }
}
