/*
 * A WinForms form that hosts one data editor control over three database handles. It turns
 * caption-bar clicks and maximize requests into events instead of letting Windows act on them, and
 * it makes timestamped backups of the data file. The constructor stores the handles and builds
 * EngineerInfo from the data file handle. LoadEditorControl must run before FindTemplet, MyTable
 * or SaveSpread, because they forward to the editor it creates. It also sets SystemSet, which
 * BackupDataFile reads for its backup limit.
 */
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    public class frmDataManage : Form
    {
        /// <summary>
        /// WM_SYSCOMMAND and the SC_ values that WndProc compares against its wParam.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CLOSE = 0xF060;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_SETFOCUS = 7;
        private const int SC_KILLFOCUS = 8;

        private ucDataEditor m_DataEditor;
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBDatafile;
        private IDataBase m_IDBLocalfile;
        protected override void WndProc(ref Message m)
        {
            // 0xA1 with wParam 2 is a left button press on the caption bar (WM_NCLBUTTONDOWN,
            // HTCAPTION). It raises FormClick and then still reaches base.WndProc through the else
            // branch, so dragging the window keeps working.
            if (m.Msg == 0x00a1 && (int)m.WParam == 0x2)
            {
                FormClick?.Invoke(this, new EventArgs());
            }
            // 0xA3 with a wParam of 2 is a left button double-click on the caption bar; it is
            // reported to the shell as a maximize request and not passed to the base handler, so
            // Windows does not maximize the form itself.
            if (m.Msg == 0x00A3 && (int)m.WParam == 0x2)
            {
                WindowsMax();
            }
            else
            {
                if (m.Msg == WM_SYSCOMMAND)
                {
                    // Minimize and close fall through to base.WndProc and are handled normally.
                    // Maximize returns early, so Windows never maximizes the form and
                    // WindowStateChanging subscribers decide what happens.
                    if (m.WParam.ToInt32() == SC_MINIMIZE)
                    {
                    }
                    else if (m.WParam.ToInt32() == SC_MAXIMIZE)
                    {
                        WindowsMax();
                        return;
                    }
                    else if (m.WParam.ToInt32() == SC_CLOSE)
                    {

                    }
                }
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// Raised by WndProc for caption double-clicks and maximize system commands; the argument
        /// carries the requested state.
        /// </summary>
        public event EventHandler<WindowStateChangingEventHandler> WindowStateChanging;
        private void WindowsMin()
        {
            WindowStateChanging?.Invoke(this, new WindowStateChangingEventHandler { WindowState = ZenviLio.Pritatra.Common.WindowState.Minimized });
        }
        private void WindowsMax()
        {
            WindowStateChanging?.Invoke(this, new WindowStateChangingEventHandler { WindowState = ZenviLio.Pritatra.Common.WindowState.Maxmized });
        }
        public LocalSystemSet SystemSet { get; set; }
       
        public event EventHandler FormClick;
        private void frmDataManage_Load(object sender, EventArgs e)
        {
            // Only controls present when Load fires get the handler, so a press anywhere inside
            // them raises FormClick.
            this.ControlMouseDown(this.Controls);
        }
        private void ControlMouseDown(Control.ControlCollection ccc)
        {
            foreach (Control c in ccc)
            {
                c.MouseDown += (s, r) =>
                {
                    FormClick?.Invoke(s, r);
                };
                // Recurses depth-first into child controls; the sender passed on is the inner
                // control that was clicked, not the form.
                this.ControlMouseDown(c.Controls);
            }
        }

        /// <summary>
        /// When true, FormClosing skips the confirmation prompt, so set it before closing the form
        /// from code.
        /// </summary>
        public bool IsCodeClsoe { get; set; } = false;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmDataManage(IDataBase IDBLibrfile, IDataBase IDBDatafile, IDataBase IDBLocalfile)
        {
            InitializeComponent();
            m_IDBLibrfile = IDBLibrfile;
            m_IDBDatafile = IDBDatafile;
            m_IDBLocalfile = IDBLocalfile;
            EngineerInfo = new EngineerInfo(IDBDatafile);
        }
        //备份当前工程
        public void BackupDataFile()
        {
            try
            {
                // If this folder does not exist, GetFiles throws, the catch logs the error and no
                // backup is made.
                string backUpPath = Function.GetRunPath("工程管理\\BAK\\");
                DirectoryInfo backDirectoryInfo = new DirectoryInfo(backUpPath);
                string dataFileName = Path.GetFileNameWithoutExtension(m_IDBDatafile.SqlLineFile);
                // For a data file named Proj.db the backup is named Proj, then 14 timestamp
                // digits, then .bak.
                string newBackFileName = backUpPath + dataFileName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
                List<FileInfo> backFileInfos = new List<FileInfo>();
                var bak = backDirectoryInfo.GetFiles("*.bak");
                foreach (var c in bak)
                {
                    // Only files whose name starts with the data file stem and whose own stem is
                    // exactly 14 characters longer are counted. For Proj that means a stem of 18
                    // characters.
                    if (c.Name.StartsWith(dataFileName) && Path.GetFileNameWithoutExtension(c.Name).Length == (dataFileName.Length + "yyyyMMddHHmmss".Length))
                    {
                        backFileInfos.Add(c);
                    }
                }
                // Sorting oldest first by creation time matters only when the count has reached
                // the limit, which is the only case where deleteCount below is positive.
                if (!(backFileInfos.Count < SystemSet.EngineFileBackupCount))
                {
                    backFileInfos.Sort(new Comparison<FileInfo>((a, b) =>
                    {
                        if (a.CreationTime.Ticks == b.CreationTime.Ticks)
                        {
                            return 0;
                        }
                        else if( a.CreationTime.Ticks > b.CreationTime.Ticks)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }));
                }
                // Leaves room for the new copy. With a limit of 5 and 7 backups, deleteCount is 3
                // and the three oldest are deleted; after the copy there are 5. If SystemSet is
                // still null this throws and is logged.
                var deleteCount = backFileInfos.Count - SystemSet.EngineFileBackupCount + 1;
                if (deleteCount > 0)
                {
                    List<string> backDeletes = new List<string>();
                    for (int i = 0; i < backFileInfos.Count; i++)
                    {
                        backDeletes.Add(backFileInfos[i].FullName);
                        deleteCount--;
                        if (deleteCount == 0)
                        {
                            break;
                        }
                    }
                    foreach (var item in backDeletes)
                    {
                        try
                        {
                            // A failed delete is ignored so the copy below still runs.
                            System.IO.File.Delete(item);
                        }
                        catch
                        {
                        }
                    }
                }
                // Copy does not overwrite, so a second backup within the same second throws and is
                // only logged.
                File.Copy(m_IDBDatafile.SqlLineFile, newBackFileName);
            }
            catch(Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }
        public EngineerInfo EngineerInfo { get; set; }
        public ucDataEditor LoadEditorControl(MainPro mainPro, LocalSystemSet systemSet)
        {
            this.SystemSet = systemSet;
			
            // The editor is built once and reused. Later calls replace only the form's SystemSet;
            // the existing editor keeps the values it was built with.
            if (m_DataEditor == null)
            {
                m_DataEditor = new ucDataEditor(m_IDBDatafile, m_IDBLibrfile, m_IDBLocalfile, EngineerInfo, mainPro, systemSet);
                m_DataEditor.SystemSet = this.SystemSet;
                m_DataEditor.Dock = DockStyle.Fill;
            }
            // Clearing first leaves the editor as the form's only control.
            Controls.Clear();
            Controls.Add(m_DataEditor);

            return m_DataEditor;
        }
        public ucDataEditor DataEditor { get { return m_DataEditor; } }

        /// <summary>
        /// This and the next two methods dereference m_DataEditor, so LoadEditorControl must have
        /// been called first.
        /// </summary>
        public void FindTemplet()
        {
            m_DataEditor.FindTemplet();
        }
        public void MyTable()
        {
            m_DataEditor.SearchUserTable();
        }
        public void SaveSpread()
        {
            m_DataEditor.SaveSpread();
        }

        /// <summary>
        /// Answering No cancels the close; IsCodeClsoe bypasses the question entirely.
        /// </summary>
        private void frmDataManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsCodeClsoe)
            {
                DialogResult dr = MessageBox.Show(this, "确实要关闭工程吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataManage));
            this.SuspendLayout();
            // 
            // frmDataManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 448);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDataManage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataManage_FormClosing);
            this.Load += new System.EventHandler(this.frmDataManage_Load);
            this.ResumeLayout(false);
        }
    }
}
