/*
 * Shows an update dialog that downloads an update package over HTTP into the program's run folder
 * and then starts it. In manual mode, Load points the embedded browser at the update info page and
 * a one-shot timer starts a network check. When the network is available, CheckUpdating runs, and
 * a newer version starts the download. In auto mode, a one-shot timer starts the download straight
 * away, using the CheckUpdateInfo passed to the constructor. StartDownloadCode runs
 * DownloadSoftware on a thread-pool thread, so DownloadFile reports progress through the Function
 * helpers. The result goes back as a process exit or a DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ZenviLio.Pritatra.Update;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Business;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// frmUpdate 的摘要说明。
    /// </summary>
    public class frmUpdate : BForm
    {
        private Label labelProcess;
        private Label labelPercent;
        private Panel panelProcess;
        private Timer timerDownload;
        private Label labelLatesVer;
        private Label labelSpeed;
        private Label labelDate;
        private WebBrowser webBrowserUpdate;
        private Timer timerManualConnServer;
        private Panel panelTopMessage;
        private Label labelMessage;
        /// <summary>
        /// Only the first constructor sets this; the second leaves it null. The manual path and the
        /// FormClosed unsubscribe both use it.
        /// </summary>
        private UpdateSoftware m_UpdateSoftware = null;
        private MainPro m_MainPro = null;
        /// <summary>
        /// True means browser page and network check on load, then the process exits after the
        /// package starts. False means download at once and report through DialogResult.
        /// </summary>
        private bool m_Manual;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Comes from the second constructor or from CheckUpdating in the manual path.
        /// DownloadSoftware reads UpdateFiles[0] and IsShow from it, so it must be set before any
        /// download starts.
        /// </summary>
        private CheckUpdateInfo m_CheckUpdateInfo = null;
        private Timer timerAutoConnServer;

        /// <summary>
        /// Check-first constructor: the version and date labels stay empty until the network check
        /// finds an update.
        /// </summary>
        public frmUpdate(UpdateSoftware updateSoftware, bool Manual)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_UpdateSoftware = updateSoftware;
            m_MainPro = m_UpdateSoftware.mainPro;
            m_Manual = Manual;

            labelProcess.Width = 0;
            labelPercent.Text = string.Empty;
            ShowButtons(false, false, false, false);
            labelSpeed.Text = string.Empty;
            labelLatesVer.Text = string.Empty;
            labelDate.Text = string.Empty;
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        }

        /// <summary>
        /// For an update check already done elsewhere, so the version and date labels are filled at
        /// once.
        /// </summary>
        public frmUpdate(CheckUpdateInfo UpdateInfo, MainPro mainPro, bool Manual)
        {
            InitializeComponent();

            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;

            m_CheckUpdateInfo = UpdateInfo;
            m_MainPro = mainPro;
            m_Manual = Manual;
            labelProcess.Width = 0;
            labelPercent.Text = string.Empty;
            ShowButtons(false, false, false, false);
            labelSpeed.Text = string.Empty;
            labelLatesVer.Text = string.Format("最新版本：{0}", m_CheckUpdateInfo.LatesVer);
            labelDate.Text = string.Format("发布日期：{0}", m_CheckUpdateInfo.PublishData);
        }

        /// <summary>
        /// Both paths defer their work to a timer tick rather than doing it inside Load.
        /// </summary>
        private void frmUpdate_Load(object sender, System.EventArgs e)
        {
            if (m_Manual == true)
            {
                this.NavigateUrl(m_MainPro.UpdateUrl + m_MainPro.UpdateInfoPage);
                this.timerManualConnServer.Enabled = true;
                Function.SetControlText(this.labelMessage, "正在连接服务器");
                Function.SetControlEnabled(this.btnOK, false);
            }
            else
            {
                this.timerAutoConnServer.Enabled = true;
            }
        }

        public delegate void DelUserHandler(string url);

        /// <summary>
        /// May be called from a non-UI thread. In that case Invoke re-enters this method on the UI
        /// thread, which owns the WebBrowser.
        /// </summary>
        public void NavigateUrl(string url)
        {
            if (this.webBrowserUpdate.InvokeRequired)
            {
                DelUserHandler d = new DelUserHandler(NavigateUrl);
                this.Invoke(d, url);
            }
            else
            {
                this.webBrowserUpdate.Navigate(url);
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself, then asks UpdateSoftware for a network check whose
        /// verdict arrives through NetworkStateJudged.
        /// </summary>
        private void timerManualConnServer_Tick(object sender, System.EventArgs e)
        {
            this.timerManualConnServer.Enabled = false;
            // Removing before adding keeps exactly one subscription even if this tick runs again.
            m_UpdateSoftware.NetworkStateJudged -= this.UpdateSoftwareNetworkStateJudged;
            m_UpdateSoftware.NetworkStateJudged += this.UpdateSoftwareNetworkStateJudged;
            m_UpdateSoftware.CheckNetworkEnabled();
        }

        /// <summary>
        /// The download starts only when the fresh check reports IsUpdate. Otherwise, as on a
        /// failed connection, only the message label changes.
        /// </summary>
        private void UpdateSoftwareNetworkStateJudged(object sender, NetworkStateEventArgs e)
        {
            if (e.NetworkState == true)
            {
                //联网升级
                m_CheckUpdateInfo = m_UpdateSoftware.CheckUpdating();
                if (m_CheckUpdateInfo.IsUpdate == false)
                {
                    Function.SetControlText(this.labelMessage, "系统已经是最新版本");
                }
                else
                {
                    Function.SetControlText(this.labelLatesVer, string.Format("最新版本：{0}", m_CheckUpdateInfo.LatesVer));
                    Function.SetControlText(this.labelDate, string.Format("发布日期：{0}", m_CheckUpdateInfo.PublishData));
                    Function.SetControlText(this.labelMessage, "正在下载升级文件");
                    this.StartDownloadCode();
                }
            }
            else
            {
                Function.SetControlText(this.labelMessage, "连接服务器失败......");
            }
        }

        /// <summary>
        /// Auto path: one tick, then the download starts on a background thread with the info given
        /// to the constructor.
        /// </summary>
        private void timerAutoConnServer_Tick(object sender, System.EventArgs e)
        {
            this.timerAutoConnServer.Enabled = false;
            Function.SetControlText(this.labelMessage, "正在下载升级文件");
            StartDownloadCode();
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.StartDownloadCode();
        }
        /// <summary>
        /// Only UpdateFiles[0] is used, appended to UpdateUrl for the source and to the run path
        /// for the target. For example, "setup.exe" gives UpdateUrl+"setup.exe" and
        /// runPath+"setup.exe".
        /// </summary>
        private void DownloadSoftware()
        {
            string Url = string.Empty;

            Url = string.Format("{0}{1}", m_MainPro.UpdateUrl, m_CheckUpdateInfo.UpdateFiles[0]);
            string LocalFile = Function.GetRunPath() + m_CheckUpdateInfo.UpdateFiles[0];
            // The folder check comes first and && short-circuits. A name that resolves outside the
            // run folder, such as "..\x.exe", is never downloaded.
            if (IsInsideFolder(Function.GetRunPath(), LocalFile) && DownloadFile(Url, LocalFile) == true)
            {
                // The package gets IsShow as its single argument, in the form "true" or "false".
                Process.Start(LocalFile, m_CheckUpdateInfo.IsShow.ToString().ToLower());
                if (m_Manual == true)
                {
                    // Manual mode ends this process with exit code 0 right after starting the
                    // package.
                    Environment.Exit(0);
                }
                else
                {
                    if (m_CheckUpdateInfo.IsShow == true)
                    {
                        // Setting DialogResult on a modal form closes it. When IsShow is false,
                        // the result is left unchanged.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                    }
                }
            }
            else
            {
                // After a refused path or a failed download, the dialog closes with No only when
                // IsShow is true.
                if (m_CheckUpdateInfo.IsShow == true)
                {
                    this.DialogResult = DialogResult.No;
                }
            }
        }
        /// <summary>
        /// Compares normalized absolute paths, ignoring case. A separator is appended to the root,
        /// so "C:\App" becomes "C:\App\" and "C:\AppData\x.exe" does not match. Any exception
        /// during path resolution is logged and treated as outside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                // A null or empty base falls back to the current directory.
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 开启异步进行升级文件的下载工作
        /// </summary>
        /// <returns></returns>
        public bool StartDownloadCode()
        {
            FuncHandleInputCode InputCodeHandle = new FuncHandleInputCode(DownloadSoftware);
            AsyncCallback InputCodeTaskCallback = new AsyncCallback(AsyncCallbackDownload);
            IAsyncResult result = InputCodeHandle.BeginInvoke(InputCodeTaskCallback, InputCodeHandle);
            System.Threading.WaitHandle waitHandle = result.AsyncWaitHandle;

            return true;
        }

        /// <summary>
        /// 下载工作完毕后的回调处理
        /// </summary>
        /// <param name="ar"></param>
        public void AsyncCallbackDownload(IAsyncResult ar)
        {
            FuncHandleInputCode CodeHandle = ar.AsyncState as FuncHandleInputCode;
            CodeHandle.EndInvoke(ar);
        }

        /// <summary>
        /// 开启静默升级
        /// </summary>
        public void StartSilenceUpdate()
        {
            this.labelPercent.Parent = this.panelProcess;
            this.timerDownload.Interval = 1;
            this.timerDownload.Enabled = true;
            DownloadSoftware();
        }
        /// <summary>
        /// One-shot tick: it disables itself before calling DownloadSoftware.
        /// </summary>
        private void timerDownload_Tick(object sender, EventArgs e)
        {
            this.timerDownload.Enabled = false;
            DownloadSoftware();
        }
        /// <summary>
        /// 自动下载软件
        /// </summary>
        /// <param name="webfilepath"></param>
        /// <param name="localfielpath"></param>
        public bool DownloadFile(string webfilepath, string localfielpath)
        {

            try
            {

                decimal totalsize, currentsize, rate;
                totalsize = 0;
                currentsize = 0;
                HttpWebRequest Myrq = (HttpWebRequest)HttpWebRequest.Create(webfilepath);
                Myrq.Method = "GET";
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                // ContentLength is the divisor for the percentage; a value of 0 makes the division
                // throw, which ends in the catch and returns false.
                totalsize = myrp.ContentLength;

                Stream st = myrp.GetResponseStream();

                MemoryStream so = new MemoryStream();

                byte[] by = new byte[1024];

                int Osize = 0;

                int osSize = 0;

                DateTime Start = DateTime.Now;
                double totalTime;
                double Sumsize = 0;

                decimal Speed;

                // Reads at most 1024 bytes per pass and stops when Read returns 0 at the end of
                // the stream.
                while ((Osize = st.Read(by, 0, (int)by.Length)) > 0)
                {

                    so.Write(by, 0, Osize);

                    Sumsize = Sumsize + Osize;
                    osSize = osSize + Osize;
                    // Speed is bytes per millisecond over windows longer than one second. For
                    // example, 512000 bytes in 1250 ms gives 409.6, shown as "410"KB/S. Sumsize
                    // and Start then reset for the next window.
                    totalTime = DateTime.Now.Subtract(Start).TotalMilliseconds;
                    if (totalTime > 1000)
                    {
                        Speed = Convert.ToDecimal(Sumsize) / Convert.ToDecimal(totalTime);
                        Function.SetControlText(this.labelSpeed, string.Format("下载速度：{0}KB/S", Speed.ToString("#0")));
                        Sumsize = 0;
                        Start = DateTime.Now;
                    }

                    // osSize counts the whole download so far. For example, 2048 of 10240 bytes
                    // gives rate 0.2, so the label shows "20%" and a 476-px panel gets a bar of
                    // 95.2 rounded to 95 px.
                    rate = Convert.ToDecimal(osSize) / totalsize;
                    Function.SetControlText(this.labelPercent, string.Format("{0}%", (100 * rate).ToString("#0")));
                    Function.SetControlWidth(this.labelProcess, Convert.ToInt32(Convert.ToDecimal(this.panelProcess.Width) * rate));
                    // Triggers only on exact equality: when the bar's right edge meets the label's
                    // left edge, the label is reparented onto the bar so its text draws over the
                    // green fill.
                    if (this.labelProcess.Right == this.labelPercent.Left)
                    {
                        Function.SetControlParent(this.labelPercent, this.labelProcess);
                    }
                }
                // Forces the display to complete after the loop, whatever rate the last chunk
                // produced.
                Function.SetControlText(this.labelPercent, "100%");
                Function.SetControlWidth(this.labelProcess, this.panelProcess.Width);
                // The buffer sits at its end after the writes, so it is rewound before
                // Stream2ByteArray gets it.
                so.Position = 0;

                byte[] pByte = Function.Stream2ByteArray(so);

                File.WriteAllBytes(localfielpath, pByte);

                st.Close();
                so.Close();
                pByte = null;
                return true;
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
                return false;
            }
        }


        /// <summary>
        /// The button labelled "不升级" closes the modal dialog with Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Detaches so NetworkStateJudged no longer calls into the closed form. It is skipped when
        /// the second constructor left m_UpdateSoftware null.
        /// </summary>
        private void frmUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_UpdateSoftware != null)
            {
                m_UpdateSoftware.NetworkStateJudged -= this.UpdateSoftwareNetworkStateJudged;
            }
        }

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

        /// <summary>
        /// Layout: labelPercent lies inside panelProcess above the left-docked labelProcess, whose
        /// width is the progress bar. btnOK starts hidden. All three timers belong to components,
        /// so Dispose frees them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.labelPercent = new System.Windows.Forms.Label();
            this.labelProcess = new System.Windows.Forms.Label();
            this.panelProcess = new System.Windows.Forms.Panel();
            this.timerDownload = new System.Windows.Forms.Timer(this.components);
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelLatesVer = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.webBrowserUpdate = new System.Windows.Forms.WebBrowser();
            this.timerManualConnServer = new System.Windows.Forms.Timer(this.components);
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelTopMessage = new System.Windows.Forms.Panel();
            this.timerAutoConnServer = new System.Windows.Forms.Timer(this.components);
            this.panelCenter.SuspendLayout();
            this.panelProcess.SuspendLayout();
            this.panelTopMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.webBrowserUpdate);
            this.panelCenter.Controls.Add(this.panelTopMessage);
            this.panelCenter.Controls.Add(this.labelSpeed);
            this.panelCenter.Controls.Add(this.panelProcess);
            this.panelCenter.Size = new System.Drawing.Size(495, 406);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelProcess, 0);
            this.panelCenter.Controls.SetChildIndex(this.labelSpeed, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelTopMessage, 0);
            this.panelCenter.Controls.SetChildIndex(this.webBrowserUpdate, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(390, 376);
            this.btnCancel.Text = "不升级";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(304, 376);
            this.btnOK.Text = "升级";
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelPercent
            // 
            this.labelPercent.AutoSize = true;
            this.labelPercent.BackColor = System.Drawing.Color.Transparent;
            this.labelPercent.Location = new System.Drawing.Point(228, 6);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(17, 12);
            this.labelPercent.TabIndex = 19;
            this.labelPercent.Text = "0%";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProcess
            // 
            this.labelProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelProcess.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelProcess.Location = new System.Drawing.Point(0, 0);
            this.labelProcess.Name = "labelProcess";
            this.labelProcess.Size = new System.Drawing.Size(55, 24);
            this.labelProcess.TabIndex = 20;
            // 
            // panelProcess
            // 
            this.panelProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProcess.BackColor = System.Drawing.Color.White;
            this.panelProcess.Controls.Add(this.labelPercent);
            this.panelProcess.Controls.Add(this.labelProcess);
            this.panelProcess.Location = new System.Drawing.Point(9, 344);
            this.panelProcess.Name = "panelProcess";
            this.panelProcess.Size = new System.Drawing.Size(476, 24);
            this.panelProcess.TabIndex = 21;
            // 
            // timerDownload
            // 
            this.timerDownload.Tick += new System.EventHandler(this.timerDownload_Tick);
            // 
            // labelSpeed
            // 
            this.labelSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSpeed.Location = new System.Drawing.Point(10, 372);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(143, 23);
            this.labelSpeed.TabIndex = 23;
            this.labelSpeed.Text = "Speed";
            this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLatesVer
            // 
            this.labelLatesVer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLatesVer.Location = new System.Drawing.Point(0, 0);
            this.labelLatesVer.Name = "labelLatesVer";
            this.labelLatesVer.Size = new System.Drawing.Size(128, 26);
            this.labelLatesVer.TabIndex = 23;
            this.labelLatesVer.Text = "最新版本：2000.01.01";
            this.labelLatesVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDate
            // 
            this.labelDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelDate.Location = new System.Drawing.Point(370, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(125, 26);
            this.labelDate.TabIndex = 24;
            this.labelDate.Text = "发布日期：2000-01-01";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // webBrowserUpdate
            // 
            this.webBrowserUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserUpdate.Location = new System.Drawing.Point(9, 35);
            this.webBrowserUpdate.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserUpdate.Name = "webBrowserUpdate";
            this.webBrowserUpdate.ScrollBarsEnabled = false;
            this.webBrowserUpdate.Size = new System.Drawing.Size(476, 303);
            this.webBrowserUpdate.TabIndex = 25;
            // 
            // timerManualConnServer
            // 
            this.timerManualConnServer.Tick += new System.EventHandler(this.timerManualConnServer_Tick);
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.Location = new System.Drawing.Point(128, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(242, 26);
            this.labelMessage.TabIndex = 26;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTopMessage
            // 
            this.panelTopMessage.Controls.Add(this.labelMessage);
            this.panelTopMessage.Controls.Add(this.labelLatesVer);
            this.panelTopMessage.Controls.Add(this.labelDate);
            this.panelTopMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopMessage.Location = new System.Drawing.Point(0, 0);
            this.panelTopMessage.Name = "panelTopMessage";
            this.panelTopMessage.Size = new System.Drawing.Size(495, 26);
            this.panelTopMessage.TabIndex = 27;
            // 
            // timerAutoConnServer
            // 
            this.timerAutoConnServer.Tick += new System.EventHandler(this.timerAutoConnServer_Tick);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 434);
            this.FormText = "系统升级";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUpdate";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmUpdate";
            this.Load += new System.EventHandler(this.frmUpdate_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUpdate_FormClosed);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelProcess.ResumeLayout(false);
            this.panelProcess.PerformLayout();
            this.panelTopMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Parameterless void delegate; StartDownloadCode and the callback use its BeginInvoke and
        /// EndInvoke to run DownloadSoftware asynchronously.
        /// </summary>
        public delegate void FuncHandleInputCode();
    }
}
