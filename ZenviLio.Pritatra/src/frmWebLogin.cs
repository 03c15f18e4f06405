/*
 * Runs a browser-based login dialog and records successful logins in a local database. Load first
 * shows a local page; a one-shot timer then navigates to the login URL with the machine name
 * appended. Each completed page arms a one-second poll that reads the value of the page's
 * "resultFlag" element. "true"/"1" means admin and "2" means test: either one records the login
 * time and right, sets IsOnline and closes with OK. Any other value keeps polling. IsAutoLogin
 * separately reports whether the stored user last logged in today.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// frmWebLogin 的摘要说明。
    /// </summary>
    public class frmWebLogin : BForm
    {
        /// <summary>
        /// Supplies SoftwareName for the title and LoginUrl for navigation.
        /// </summary>
        private MainPro m_MainPro = null;
        private Panel panelBrowser;
        private Timer timerLogin;
        private WebBrowser webLogin;
        private Timer timerLoad;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// LocalDB is assigned here, and IsAutoLogin and the update methods all query or write
        /// through it.
        /// </summary>
        public frmWebLogin(IDataBase IDBLocafile, MainPro mainPro)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_MainPro = mainPro;
            LocalDB = IDBLocafile;
            this.FormText = string.Format("{0} - 登录",m_MainPro.SoftwareName);
            this.ShowButtons(false, false, false, true);
            this.CanResize = true;
            this.btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        }

        /// <summary>
        /// 本地数据库
        /// </summary>
        public IDataBase LocalDB { get; set; }

        public UserRightType UserRight { get; set; }

        public LocalUserInfo AutoLoginUser { get; private set; }
        /// <summary>
        /// 是否登录过
        /// </summary>
        /// <returns></returns>
        public bool IsAutoLogin()
        {
            System.Data.DataTable LastLogUser = LocalDB.Query("select * from LocalUserInfo");
            if (LastLogUser == null || LastLogUser.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                
                DateTime LastDate = System.Convert.ToDateTime(LastLogUser.Rows[0]["LastLoginTime"].ToString());
                this.UserRight = (UserRightType)System.Convert.ToInt32(LastLogUser.Rows[0]["UserRight"].ToString());
                // Compares calendar date only, so a login at 00:01 today counts and one at 23:59
                // yesterday does not.
                if (DateTime.Today.Year == LastDate.Year
                    && DateTime.Today.Month == LastDate.Month
                    && DateTime.Today.Day == LastDate.Day)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each call wraps LocalDB in a new LocalUserInfo; the write itself happens there.
        /// </summary>
        public void UpdateLoginTime()
        {
            LocalUserInfo localUser = new LocalUserInfo(LocalDB);
            localUser.UpdateLoginTime();
        }

        public void UpdateUserRight(UserRightType Right)
        {
            LocalUserInfo localUser = new LocalUserInfo(LocalDB);
            localUser.UpdateUserRight(Right);
        }

        /// <summary>
        /// Becomes true only when a poll reads a successful result.
        /// </summary>
        public bool IsOnline { get; private set; }

        /// <summary>
        /// 1 for admin, 2 for test; 0 otherwise.
        /// </summary>
        public int LoginReturn { get; set; } = 0;
        #region 事件处理
        /// <summary>
        /// The designer attached DocumentCompleted, so it is detached here so the local page
        /// finishing doesn't start polling. timerLoad then fires at the default 100 ms interval,
        /// since its interval is never set.
        /// </summary>
        private void frmWebLogin_Load(object sender, System.EventArgs e)
        {
            string path = Function.GetRunPath() + "LocalLogin.htm";
            this.webLogin.Navigate(path);
            this.webLogin.DocumentCompleted -= this.webLogin_DocumentCompleted;
            this.timerLoad.Enabled = true;
        }

        private void timerLoad_Tick(object sender, EventArgs e)
        {
            this.timerLoad.Enabled = false;
            // 指定电脑的机器名
            string MachineName = Function.GetMachineName();
            // Appends with "&", so LoginUrl must already carry a query string.
            string loginUrl = m_MainPro.LoginUrl + string.Format("&MachineName={0}", MachineName);
            // Reattached only now, so polling follows the login page and not the local one.
            this.webLogin.DocumentCompleted += this.webLogin_DocumentCompleted;
            this.webLogin.Navigate(loginUrl);
        }

        /// <summary>
        /// Every completed document re-arms the poll at one second.
        /// </summary>
        private void webLogin_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.timerLogin.Interval = 1000;
            this.timerLogin.Enabled = true;
        }

        /// <summary>
        /// The timer is stopped on entry and re-enabled for any result that isn't a success, so
        /// polling continues once per second until success or close.
        /// </summary>
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerLogin.Enabled = false;
                string returnString = GetReturnString();
                if (returnString == "true" || returnString == "1")
                {
                    this.LoginReturn = 1;
                    this.UpdateLoginTime();
                    this.UpdateUserRight(UserRightType.Admin);
                    this.IsOnline = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else if (returnString == "2")
                {
                    this.LoginReturn = 2;
                    this.UpdateLoginTime();
                    this.UpdateUserRight(UserRightType.Test);
                    this.IsOnline = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else if (returnString == "false" || returnString == "0")
                {
                    this.timerLogin.Enabled = true;
                }
                else
                {
                    // An empty string from GetReturnString, which covers any read failure, also
                    // ends up here.
                    this.timerLogin.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                Log.GetInstance().Error(ex);
                this.timerLogin.Enabled = true;
            }
        }

        /// <summary>
        /// Stops polling so no tick runs against a closing form.
        /// </summary>
        private void frmWebLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.LoginReturn = 0;
            this.timerLogin.Enabled = false;
        }

        #endregion

        #region 实现方法
        /// <summary>
        /// Any failure, such as no document yet or no "resultFlag" element, returns an empty string
        /// instead of throwing.
        /// </summary>
        private string GetReturnString()
        {
            try
            {
                string returnString = this.webLogin.Document.GetElementById("resultFlag").GetAttribute("value");
                return returnString;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBrowser = new System.Windows.Forms.Panel();
            this.webLogin = new System.Windows.Forms.WebBrowser();
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.panelCenter.SuspendLayout();
            this.panelBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.panelBrowser);
            this.panelCenter.Size = new System.Drawing.Size(473, 477);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelBrowser, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(1232, 2054);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(1146, 2054);
            // 
            // panelBrowser
            // 
            this.panelBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBrowser.Controls.Add(this.webLogin);
            this.panelBrowser.Location = new System.Drawing.Point(3, 5);
            this.panelBrowser.Name = "panelBrowser";
            this.panelBrowser.Size = new System.Drawing.Size(467, 469);
            this.panelBrowser.TabIndex = 19;
            // 
            // webLogin
            // 
            this.webLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webLogin.Location = new System.Drawing.Point(0, 0);
            this.webLogin.MinimumSize = new System.Drawing.Size(20, 20);
            this.webLogin.Name = "webLogin";
            this.webLogin.Size = new System.Drawing.Size(467, 469);
            this.webLogin.TabIndex = 0;
            this.webLogin.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webLogin_DocumentCompleted);
            // 
            // timerLogin
            // 
            this.timerLogin.Interval = 1000;
            this.timerLogin.Tick += new System.EventHandler(this.timerLogin_Tick);
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // frmWebLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 505);
            this.Name = "frmWebLogin";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmWebLogin";
            this.Load += new System.EventHandler(this.frmWebLogin_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelBrowser.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }

}
