using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Update;
using ZenviLio.Pritatra.Data;
using FarPoint.Win.Spread;
using SpreadDesignerRibbonControl;

namespace ZenviLio.Pritatra
{
    /// <summary>
    /// Main MDI window. It holds the library, local, new-template and project databases, handles
    /// login by licence key or online account, and routes every ribbon command to the open project.
    /// </summary>
    public class mainFrame : Form
    {
        #region Field

        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBDatafile;
        private IDataBase m_IDBLocafile;
        private IDataBase m_IDBNewefile;
        private LocalSystemSet m_LocalSystemSet;
        private List<LocalEngineer> m_LocalEngineerList;
        private ucExcelGrid m_ExcelGrid;

        private UserRightType m_UserRight = 0;
        private bool m_IsOnline = false;
        private frmWebLogin m_WebLogin;
        private string m_LibraryID;
        private string m_LoclLoginText = String.Empty;
        private MainPro m_MainPro;

        private UpdateSoftware software;
        private GreenDog m_Dog = new GreenDog();
        private frmDogOffline m_DogOfflineForm = null;
        private RibbonTab tabEngin;    
    
        private RibbonTab tabTable;
        private RibbonTab tabView;
        private int IndexTabTable = 1;
        private int IndexTabView = 2;
        private int IndexTabEngin = 0;
        private int m_NewDBVersion = 0;
        private ButtonClick m_ButtonClick = ButtonClick.None;

        private SpreadDesignerRibbonControl.SpreadRibbon spreadRibbon1;
        private PanelExt m_PanelWindows;
        private PrintForm m_PrintForm;
        private ucDataEditor m_DataEditor;
        private frmDataManage m_frmDataManage;
        private EngineerInfo m_EngineerInfo;

        private frmDataManage m_CurrentForm;
        private bool m_IsZiping = false;

        private frmSystemSet m_frmSystemSet;
        private bool m_IsNewEngineering = false;
        private bool m_IsLogout = false;
        private Stack<frmDataManage> m_WindowsMaxStack = new Stack<frmDataManage>();

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelStateBar;
        private System.Windows.Forms.Label labelEngineeringName;
        private System.Windows.Forms.Label labelLibName;
        private System.Windows.Forms.Label labelAbout;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label labelProgressBack;
        private System.Windows.Forms.Label labelTelephone;
        private System.Windows.Forms.Label labelProgressFore;
        private System.Windows.Forms.Timer timerLoadFinished;
        private System.Windows.Forms.Timer timerDog;

        #endregion

        public string FilePath { get; set; }

        public IDataBase IDBDatafile
        {
            get { return m_IDBDatafile; }
            set
            {
                m_IDBDatafile = value;
                // The factory's copy is kept in step here, so always assign through this property
                // and not through m_IDBDatafile directly.
                ZenviLio.Pritatra.Data.Factory.IDBDatafile = value;
            }
        }

        private int TempletDirectoryID = 1;//TempletDirectory的主键,递增...
        private int m_LastSortID = 0;//上一个目录的排序号
        /// <summary>
        /// DoDirectory treats these characters as part of a table number. The first character of a
        /// file name that is not in this set ends the number.
        /// </summary>
        private string ABC = "0123456789-ABCDEFGHIJKLMNOPQRSTUVWXYZ_";

        public mainFrame()
        {
            InitializeComponent();
            this.IsMdiContainer = true;
            m_IDBLocafile = new SQLite(DataBaseType.LOCDB);
            m_IDBLibrfile = new SQLite(DataBaseType.LIBDB);
            // The library password is stored encrypted with PasswordKey, the same way project
            // passwords are.
            m_IDBLibrfile.Password = Function.Encrypt(Function.LIBDB_PASSWORD, Function.PasswordKey);
            m_IDBNewefile = new SQLite(DataBaseType.NEWDB);
            // InitializeSystem must run first: it creates m_MainPro, which the login branches
            // below read and write.
            InitializeSystem();
            // InitRibbonControl must run before the login code, which touches spreadRibbon1.
            InitRibbonControl();
            if (m_Dog.IsInsertLock())   //判断是否有加密锁 1是在线 2是使用加密锁 3是新建或打开文件进入
            {
                m_MainPro.LoginType = UserLoginType.LoginByLock;
                // Removing the handler before adding it keeps a single subscription if this runs
                // again. The same -=/+= pattern is used for the other events below.
                m_Dog.FindedLocked -= new EventHandler(DogFindLocked);
                m_Dog.FindedLocked += new EventHandler(DogFindLocked);
                m_UserRight = m_Dog.CheckLock();   //判断是否注册 
                m_LoclLoginText = String.Format("{0}锁号：{1} 单位名称：{2}",
                    (m_Dog.IsOfficialUser) ? "已注册 " : "未注册 ", m_Dog.LockNumber, m_Dog.CompanyName);
                SetStateBarText(m_MainPro.LoginType);
            }
            else
            {
                m_MainPro.LoginType = UserLoginType.LoginOnlione;
                spreadRibbon1.rButtonDataRegister.Visible = false;
                m_WebLogin = new frmWebLogin(m_IDBLocafile, m_MainPro);
                if (m_MainPro.boo == "1")//判断是否打开登陆窗口
                {
                    if (m_WebLogin.IsAutoLogin())
                    {
                        m_UserRight = m_WebLogin.UserRight;
                    }
                    else
                    {
                        // LoginReturn decides the outcome. 0 exits the program, 1 gives temporary
                        // use, 2 gives registered use. Any other value leaves m_UserRight at 0.
                        DialogResult result = m_WebLogin.ShowDialog(this);
                        if (m_WebLogin.LoginReturn == 0)
                        {
                            Environment.Exit(0);
                            return;
                        }
                        else if (m_WebLogin.LoginReturn == 1)
                        {
                            m_IsOnline = m_WebLogin.IsOnline;
                            m_UserRight = UserRightType.TempUse;
                        }
                        else if (m_WebLogin.LoginReturn == 2)
                        {
                            m_IsOnline = m_WebLogin.IsOnline;
                            m_UserRight = UserRightType.RegisterburglarUse;
                        }
                    }
                }
                else//直接登陆
                {
                    m_UserRight = UserRightType.TempUse;
                }

                SetStateBarText();
            }

            // The update check runs only after the rights are known, so a login that exits never
            // reaches it.
            CheckVersion();

            Function.RegeditJRZLfile();//把验收资料的文件关联修正
        }

        private void DogFindLocked(object sender, EventArgs e)
        {
            // The key check starts only once the key raises FindedLocked, and then polls every 2
            // seconds.
            timerDog.Interval = 2000;
            timerDog.Enabled = true;
        }

        private void timerDog_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick so a slow check or the Show call cannot start a
            // second tick. It is started again at the end, so polling never stops.
            timerDog.Enabled = false;
            if (!m_Dog.IsInsertLock())
            {
                // Only one offline window exists at a time, and a closed one is replaced.
                if (m_DogOfflineForm == null || m_DogOfflineForm.IsDisposed)
                {
                    m_DogOfflineForm = new frmDogOffline();
                    m_DogOfflineForm.TopLevel = true;
                    m_DogOfflineForm.TopMost = true;
                    m_DogOfflineForm.Show(this);
                    m_DogOfflineForm.Left = (Screen.PrimaryScreen.Bounds.Width - m_DogOfflineForm.Width) / 2;
                    // The window is placed one window-height above the vertical centre of the
                    // primary screen.
                    m_DogOfflineForm.Top = (Screen.PrimaryScreen.Bounds.Height - m_DogOfflineForm.Height) / 2 - m_DogOfflineForm.Height;
                    spreadRibbon1.rButtonDataRegister.Enabled = false;
                }
            }
            else
            {
                // When the key is back, the offline window is closed and registration is enabled
                // again.
                if (m_DogOfflineForm != null && !m_DogOfflineForm.IsDisposed)
                {
                    spreadRibbon1.rButtonDataRegister.Enabled = true;
                    m_DogOfflineForm.Close();
                }
            }
            timerDog.Enabled = true;
        }

        /// <summary>
        /// The ribbon is built in code. Its three tabs are kept in fields so the table and view
        /// tabs can be removed while no project is open and inserted again at IndexTabTable and
        /// IndexTabView later.
        /// </summary>
        private void InitRibbonControl()
        {
            spreadRibbon1 = new SpreadDesignerRibbonControl.SpreadRibbon();
            this.Controls.Add(this.spreadRibbon1);
            this.spreadRibbon1.Dock = DockStyle.Top;
            this.spreadRibbon1.Engineering += new EventHandler(SpreadRibbonEngineering);
            this.spreadRibbon1.ClearLatelyRecord += new EventHandler(SpreadRibbon1_ClearLatelyRecord);
            tabEngin = spreadRibbon1.ribbon1.Tabs[0];
            tabTable = spreadRibbon1.ribbon1.Tabs[1];
            tabView = spreadRibbon1.ribbon1.Tabs[2];
            IndexTabTable = 1;
            IndexTabView = 2;
            // tabView is removed before tabTable so the removal order matches the stored indices.
            spreadRibbon1.ribbon1.Tabs.Remove(tabView);
            spreadRibbon1.ribbon1.Tabs.Remove(tabTable);
        }

        private void InitializeSystem()
        {
            m_MainPro = new MainPro();
            software = new UpdateSoftware(m_IDBLibrfile, m_IDBLocafile);
            software.mainPro = m_MainPro;
            labelAbout.Text = String.Format("关于 {0} v{1}", m_MainPro.SoftwareName, software.GetVersion());
            labelTelephone.Text = m_MainPro.Telephone;
            this.Text = m_MainPro.SoftwareName;
            m_NewDBVersion = GetDataFileVersion(m_IDBNewefile);
            m_LocalSystemSet = new LocalSystemSet(m_IDBLocafile);
            LoadLocalEngin(out m_LocalEngineerList);
        }

        /// <summary>
        /// Returns the data-file version as an int by removing the dots from the SoftwartVer
        /// string, so "1.2.3" becomes 123. A file without NewSystemSet is first migrated: the table
        /// is created, UserTableInfo gets the IsGroupDirectory column set to 0, and a version row
        /// is inserted.
        /// </summary>
        private int GetDataFileVersion(IDataBase idatabase)
        {
            if (!idatabase.ExistTable("NewSystemSet"))
            {
                #region NewSystemSet

                string sql = "CREATE TABLE NewSystemSet (";
                sql += "    NewID       VARCHAR,";
                sql += "    SoftwartVer VARCHAR";
                sql += ");";

                int iresult = 0;
                iresult = idatabase.ExecuteSql(sql);

                sql = "ALTER TABLE UserTableInfo add column IsGroupDirectory INT;";
                iresult = idatabase.ExecuteSql(sql);

                sql = "update UserTableInfo set IsGroupDirectory=0;";
                iresult = idatabase.ExecuteSql(sql);


                sql = "insert into NewSystemSet values('1','2018.03.14');";
                iresult = idatabase.ExecuteSql(sql);
                #endregion
            }

            object so = idatabase.GetSingle("select SoftwartVer from NewSystemSet");
            // Versions compare correctly as ints only while every version string has the same
            // field widths.
            return Convert.ToInt32(so.ToString().Replace(".", String.Empty));
        }

        /// <summary>
        /// 更新升级
        /// </summary>
        public void CheckVersion()
        {
            // The check can be turned off through MainPro.CheckUpdate. The result arrives later
            // through NetworkStateJudged.
            if (!m_MainPro.CheckUpdate) return;
            software.NetworkStateJudged -= new EventHandler<NetworkStateEventArgs>(SoftwareNetworkStateJudged);
            software.NetworkStateJudged += new EventHandler<NetworkStateEventArgs>(SoftwareNetworkStateJudged);
            software.CheckNetworkEnabled();
        }

        private void SoftwareNetworkStateJudged(object sender, NetworkStateEventArgs e)
        {
            if (e.NetworkState)
            {
                CheckUpdateInfo upInfo = software.CheckUpdating();
                // Files the update info lists are deleted from the run folder before any new
                // update starts.
                DeleteUpdateFile(upInfo.UpdateFiles);

                if (upInfo.IsUpdate)
                {
                    frmUpdate frmUp = new frmUpdate(upInfo, m_MainPro, false);
                    DialogResult result = DialogResult.None;
                    if (upInfo.IsShow)
                    {
                        result = frmUp.ShowDialog(this);
                        if (result == DialogResult.OK)
                        {
                            // OK means the updater has taken over, so the program exits at once
                            // without the close confirmation.
                            Environment.Exit(0);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            Log.GetInstance().Info("取消升级.");
                        }
                        else if (result == DialogResult.No)
                        {
                            Log.GetInstance().Info("下载升级文件失败.");
                        }
                        frmUp.Dispose();
                    }
                    else
                    {
                        // When IsShow is false the update runs without a dialog.
                        frmUp.StartSilenceUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Each name is appended to the run path as it is given. A failed delete is only logged,
        /// and the loop goes on to the next file.
        /// </summary>
        private void DeleteUpdateFile(List<string> UpdateFiles)
        {
            string FileName = string.Empty;
            foreach (string fileName in UpdateFiles)
            {
                FileName = Function.GetRunPath() + fileName;
                try
                {
                    System.IO.File.Delete(FileName);
                }
                catch (System.Exception ex)
                {
                    Log.GetInstance().Info(string.Format("删除文件{0}失败", FileName));
                    Log.GetInstance().Error(ex);
                }
            }
        }

        /// <summary>
        /// The panel fills the client area and holds the maximized project forms instead of the MDI
        /// client.
        /// </summary>
        private void mainFrame_Load(object sender, EventArgs e)
        {
            this.spreadRibbon1.WindowStateChanging += new EventHandler(SpreadRibbonWindowStateChanging);
            this.spreadRibbon1.MdiLayout += new EventHandler(SpreadRibbonMdiLayout);
            m_PanelWindows = new PanelExt();
            this.Controls.Add(m_PanelWindows);
            m_PanelWindows.BackgroundImageLayout = ImageLayout.Stretch;
            // This image is replaced two lines below by the bundled background.
            m_PanelWindows.BackgroundImage = this.BackgroundImage;
            m_PanelWindows.Dock = DockStyle.Fill;
            m_PanelWindows.BorderStyle = BorderStyle.Fixed3D;
            m_PanelWindows.BringToFront();
            m_PanelWindows.BackgroundImage = global::ZenviLio.Pritatra.Properties.Resources.bg180316;

            // Opening or creating a project is put off by 100 ms so the main window is shown
            // before any dialog appears.
            timerLoadFinished.Interval = 100;
            timerLoadFinished.Enabled = true;
        }

        private void timerLoadFinished_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot.
            timerLoadFinished.Enabled = false;
            spreadRibbon1.SetShowTMBotton(m_LocalSystemSet.ShowTMButton);
            // FilePath is set from outside, for example from a file that was double-clicked. When
            // the path is missing or not set, the new-project dialog opens instead.
            if (File.Exists(FilePath))
            {
                OpenEngineerFile(FilePath);
                m_ButtonClick = ButtonClick.Open;
            }
            else
            {
                NewEngineering();
                m_ButtonClick = ButtonClick.New;
            }
            LoadLatelyJrzl();
        }


        /// <summary>
        /// Commands are told apart by the button's Tag string, so a renamed Tag falls through to
        /// the last branch, which resets m_ButtonClick. "添加图文" is matched by its display text, not
        /// by a control name.
        /// </summary>
        private void SpreadRibbonEngineering(object sender, EventArgs e)
        {
            RibbonButton item = sender as RibbonButton; //得到RibbonButton的name属性
            string itemName = item.Tag.ToString();

            if (itemName == "rButtonNew") //新建工程
            {
                NewEngineering();
                m_ButtonClick = ButtonClick.New;
            }
            else if (itemName == "rButtonMergeEngineer")
            {
                MergeEngineer();
                m_ButtonClick = ButtonClick.MergeEngineer;
            }
            else if (itemName == "rButtonOpen") //打开工程
            {
                OpenEngineering();
                m_ButtonClick = ButtonClick.Open;
            }
            else if (itemName == "rButtonSave") //保存工程
            {
                SaveEngineering();
                m_ButtonClick = ButtonClick.Save;
            }
            else if (itemName == "rButtonEngineeringInfo") //工程信息
            {
                EngineeringInfo();
                m_ButtonClick = ButtonClick.Project;
            }
            else if (itemName == "rButtonSystemSet")//系统设置
            {
                SystemSet();
                m_ButtonClick = ButtonClick.SystemSet;
            }
            else if (itemName == "rButtonESignature")//电子签名
            {
                ESignature();
                m_ButtonClick = ButtonClick.ESignature;
            }
            else if (itemName == "rButtonDrawImage") //插图模板
            {
                DrawCAD();
                m_ButtonClick = ButtonClick.DrawSketch;
            }
            else if (itemName == "rButtonTemplet") //模板本管理
            {
                TempletManage();
                m_ButtonClick = ButtonClick.TempletManage;
            }
            else if (itemName == "rButtonFindTable")//检索表
            {
                FindTable();
                m_ButtonClick = ButtonClick.FindTable;
            }
            else if (itemName == "rButtonUserlogout")//注销
            {
                Logout();
                m_ButtonClick = ButtonClick.LogoOut;
            }
            else if (itemName == "添加图文") //添加图文
            {
                InsertImageText();
                m_ButtonClick = ButtonClick.AddImageTex;
            }
            else if (itemName == "rButtonBatchPrint")//批量打印
            {
                BatchPrint();
                m_ButtonClick = ButtonClick.BatchPrint;
            }
            else if (itemName == "rButtonPrint")//打印
            {
                Print(false);
                m_ButtonClick = ButtonClick.Print;
            }
            else if (itemName == "rButtonPreview")//打印预览
            {
                Print(true);
                m_ButtonClick = ButtonClick.PrintPreview;
            }
            else if (itemName == "ribbonUndo")//撤销
            {
                Undo();
                m_ButtonClick = ButtonClick.Undo;
            }
            else if (itemName == "ribbonRedo")//恢复
            {
                Redo();
                m_ButtonClick = ButtonClick.Redo;
            }
            else if (itemName == "rButtonAbout") //关于软件
            {
                labelAbout_Click(null, null);
                m_ButtonClick = ButtonClick.AboutSoftware;
            }
            else if (itemName == "rButtonWebsite") //软件官网
            {
                m_ButtonClick = ButtonClick.Website;
                try
                {
                    System.Diagnostics.Process.Start(m_MainPro.WebSite);
                }
                catch
                {
                }
            }
            else if (itemName == "rButtonAddQQGroup") //加入QQ群
            {
                m_ButtonClick = ButtonClick.AddQqGroup;
                try
                {
                    System.Diagnostics.Process.Start(m_MainPro.AddQqGroup);
                }
                catch
                {
                }
            }
            else if (itemName == "rButtonClientService") //客户服务
            {
                m_ButtonClick = ButtonClick.ClientService;
                frmClientService frmCs = new frmClientService(m_MainPro.ClientService);
                frmCs.ShowDialog(this);
                frmCs.Dispose();
            }
            else if (itemName == "RowHeader") //行头可见
            {
                // The three view toggles do not change m_ButtonClick.
                m_ExcelGrid.RefeshRowHeaderVisible();
            }
            else if (itemName == "ColumnHeader") //列头可见
            {
                m_ExcelGrid.RefeshColumnHeaderVisible();
            }
            else if (itemName == "GridLine") //网格线可见
            {
                m_ExcelGrid.RefeshHorizontalGridLine();
                m_ExcelGrid.RefeshVerticalGridLine();
            }
            else if (itemName == "rButtonUpdate") //更新软件
            {
                m_ButtonClick = ButtonClick.UpdateSoftware;
                // The updater dialog is owned by this window, so it runs on this window's thread,
                // as the automatic update dialog does; its download runs in the background.
                frmUpdate frmUp = new frmUpdate(software, true);
                frmUp.StartPosition = FormStartPosition.CenterScreen;
                frmUp.ShowDialog(this);
                frmUp.Dispose();
            }
            else if (itemName == "rButtonDataPigeonhole")//资料归档
            {
                //单位工程归档
                ButtonDataPigeonhole();
            }
            else if (itemName == "rButtonZipData")//资料压缩
            {
                //资料压缩...
                ZipData();
            }
            else if (itemName == "DataRegister")//授权...
            {
                DataRegister();
            }
            else
            {
                m_ButtonClick = ButtonClick.None;
            }
        }

        /// <summary>
        /// Registration needs the key plugged in. If the key serials have not been read yet,
        /// CheckLock is run first so the rights and the status bar are filled in before the dialog
        /// opens.
        /// </summary>
        private void DataRegister()
        {
            if (!m_Dog.IsInsertLock())
            {
                MessageBox.Show(this, "请插入加密锁，再重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (String.IsNullOrEmpty(m_Dog.DogSN1) || String.IsNullOrEmpty(m_Dog.DogSN2))
                {
                    m_UserRight = m_Dog.CheckLock();   //判断是否注册 
                    m_LoclLoginText = String.Format("锁号：{0} 单位名称：{1}", m_Dog.LockNumber, m_Dog.CompanyName);
                    SetStateBarText(m_MainPro.LoginType);
                }
                frmDataRegister frmDaRe = new frmDataRegister(m_IDBLibrfile, m_Dog);//资料注册窗口
                if (frmDaRe.ShowDialog(this) == DialogResult.OK)
                {
                    // Rights change only when the dialog returns OK.
                    m_UserRight = frmDaRe.UserRight;
                }
            }
        }

        private void ButtonDataPigeonhole()
        {
            if (m_DataEditor == null) return;
            frmPigeonhole frmPig = new frmPigeonhole(m_IDBLibrfile, m_IDBDatafile, m_DataEditor.ListTreeNode, m_UserRight);
            frmPig.UserTable = m_DataEditor.GetAllUserTable(true);
            frmPig.CheckoutTreeNode = m_DataEditor.GetCheckoutTreeNode();
            frmPig.ShowDialog(this);
        }


        /// <summary>
        /// m_IsZiping stops a second compression from starting while one is running. Exceptions are
        /// swallowed and the flag is always reset.
        /// </summary>
        private void ZipData()
        {
            if (m_IDBDatafile == null) return;
            if (!m_IsZiping)
            {
                m_IsZiping = true;
                try
                {
                    m_IDBDatafile.ExecuteZip();
                }
                catch
                {
                }
                finally
                {
                    m_IsZiping = false;
                }
            }
        }

        private void Undo()
        {
            m_ExcelGrid.Undo();
        }


        private void Redo()
        {
            m_ExcelGrid.Redo();
        }

        /// <summary>
        /// Needs an open grid, full rights and project info. Otherwise it does nothing.
        /// </summary>
        private void BatchPrint()
        {
            if (m_ExcelGrid != null && Function.IsRightFull(m_UserRight))
            {
                if (m_EngineerInfo == null) return;
                frmBatchPrint frmBP = new frmBatchPrint(IDBDatafile, m_IDBLibrfile, m_DataEditor.ListTreeNode, m_UserRight);
                frmBP.SystemSet = m_LocalSystemSet;
                frmBP.ShowDialog(this);
            }
        }

        private void PrintTable(TempletTable templet)
        {
            // One print window is reused until it is disposed, and is then rebuilt for the current
            // grid.
            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(m_ExcelGrid.fpSpread, templet, m_UserRight);
            }
            m_PrintForm.RefreshTempletTable(templet);
            m_PrintForm.PrintFormLoad(m_LocalSystemSet);
            m_PrintForm.Show(this.ParentForm);
            m_PrintForm.BringToFront();
            // The window is centred on this form's size, and placed after it is shown.
            m_PrintForm.Location = new Point(this.Width / 2 - m_PrintForm.Width / 2, this.Height / 2 - m_PrintForm.Height / 2);
        }

        private void PreviewTable(TempletTable templet)
        {
            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(m_ExcelGrid.fpSpread, templet, m_UserRight);
            }
            m_PrintForm.RefreshTempletTable(templet);
            m_PrintForm.PrintFormLoad(m_LocalSystemSet);
            m_PrintForm.PrintSheet(m_ExcelGrid.fpSpread, true);
        }

        /// <summary>
        /// Preview is allowed with any rights. Printing needs full rights.
        /// </summary>
        private void Print(bool IsPreview)
        {
            if (m_ExcelGrid == null) return;
            TempletTable templet = m_ExcelGrid.GetTempletTable();
            if (templet == null) return;
            if (IsPreview)
            {
                PreviewTable(templet);
            }
            else
            {
                if (!Function.IsRightFull(m_UserRight)) return;
                PrintTable(templet);
            }
        }

        private void DrawCAD()
        {
            try
            {
                // The drawing dialog needs an active sheet and cell. A COMException here is
                // reported as an unregistered CAD component.
                if (m_ExcelGrid != null && !m_ExcelGrid.IsDisposed && m_ExcelGrid.fpSpread.ActiveSheet != null)
                {
                    if (m_ExcelGrid.fpSpread.ActiveSheet.ActiveCell == null) return;
                    frmDrawImage frmDraw = new frmDrawImage(m_ExcelGrid.fpSpread, this.IDBDatafile, m_LibraryID, m_ExcelGrid.TableNO, m_ExcelGrid.fpSpread.ActiveSheet);
                    frmDraw.ShowDialog(this);
                }
            }
            catch (COMException ex)
            {
                Console.Write(ex.Message + ex.StackTrace);
                MessageBox.Show(this, "请确认CAD组件是否已经注册，如没有注册，请先注册组件，系统带有注册工具 ZenviLio.Pritatra.Register.exe .", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Creates a project through the dialog. It then builds its data-manage form and editor,
        /// records it in the local engineer list, brings back the table and view tabs, and
        /// refreshes the recent list.
        /// </summary>
        private void NewEngineering()
        {
            frmNewEngineer frmNE = new frmNewEngineer(m_IDBLibrfile, m_IDBLocafile);
            if (frmNE.ShowDialog(this) == DialogResult.OK)
            {
                this.IDBDatafile = frmNE.IDBDataFile;
                this.m_EngineerInfo = frmNE.EnginInfo;
                m_frmDataManage = m_EngineerInfo.NewDataManageForm(this, m_IDBLibrfile, m_IDBLocafile);
                m_frmDataManage.MdiParent = this;
                MaximizeWindows(m_frmDataManage);
                m_frmDataManage.Show();
                LocalEngineer local = new LocalEngineer(m_IDBLocafile, frmNE);
                // The engineer is added to the in-memory list only if the local database saved it.
                if (local.Save())
                {
                    m_LocalEngineerList.Add(local);
                    // A password is applied to the new file only when the stored password decrypts
                    // to a non-empty string.
                    if (Function.Decrypt(local.EngineerPW, Function.PasswordKey) != String.Empty)
                    {
                        IDBDatafile.SetDBPassword(local.EngineerPW);
                    }
                }

                m_frmDataManage.SystemSet = m_LocalSystemSet;
                m_frmDataManage.WindowStateChanging += new EventHandler<WindowStateChangingEventHandler>(DataManageWindowStateChanging);
                m_frmDataManage.FormClosed += new FormClosedEventHandler(frmDataManageFormClosed);
                m_DataEditor = m_frmDataManage.LoadEditorControl(m_MainPro, m_LocalSystemSet);
                m_DataEditor.EngineerInfo = this.m_EngineerInfo;
                m_DataEditor.UserRight = m_UserRight;
                m_DataEditor.PrintTable -= new EventHandler(DataEditor_PrintTable);
                m_DataEditor.PrintTable += new EventHandler(DataEditor_PrintTable);
                m_DataEditor.Progressing -= new EventHandler<ProgressEventArgs>(DataEditorProgress);
                m_DataEditor.Progressing += new EventHandler<ProgressEventArgs>(DataEditorProgress);
                // DataEditorProgress reads this flag to open project info once, when the first
                // load finishes.
                m_IsNewEngineering = true;
                m_DataEditor.LibraryChanged -= new EventHandler<LibraryChangedEventArgs>(DataEditorLibraryChanged);
                m_DataEditor.LibraryChanged += new EventHandler<LibraryChangedEventArgs>(DataEditorLibraryChanged);
                m_DataEditor.LoadDBLibraryList();
                m_DataEditor.LoadUserTableRecycle();
                m_ExcelGrid = m_DataEditor.LoadExcelControl(m_EngineerInfo);
                m_ExcelGrid.DrawCAD += new EventHandler(delegate(object o, EventArgs e) { this.DrawCAD(); });
                SetStateBarText(m_MainPro.LoginType, m_frmDataManage.Text, string.Empty);
                if (!spreadRibbon1.ribbon1.Tabs.Contains(tabTable))
                {
                    spreadRibbon1.ribbon1.Tabs.Insert(IndexTabTable, tabTable);
                }
                if (!spreadRibbon1.ribbon1.Tabs.Contains(tabView))
                {
                    spreadRibbon1.ribbon1.Tabs.Insert(IndexTabView, tabView);
                }
                BindRibbon2FpSpread(m_ExcelGrid);
                LoadLatelyJrzl();
            }
        }

        /// <summary>
        /// The bar width is back width × current / total. With a 152 px back and 38 of 152 done,
        /// the bar is 38 px wide. When loading finishes the bar resets to 0.
        /// </summary>
        private void DataEditorProgress(object sender, ProgressEventArgs e)
        {
            labelProgressFore.Width = Convert.ToInt32(Convert.ToSingle(labelProgressBack.Width) *
                (Convert.ToSingle(e.CurrentValue) / Convert.ToSingle(e.TotalValue)));
            if (e.IsFinished)
            {
                labelProgressFore.Width = 0;
                // Project info opens automatically only after a new project is created, and only
                // once per creation.
                if (m_ButtonClick == ButtonClick.New && m_IsNewEngineering)
                {
                    m_IsNewEngineering = false;
                    EngineeringInfo();
                }
            }
            else
            {
                labelProgressFore.Refresh();
            }
        }

        private void DataEditorLibraryChanged(object sender, LibraryChangedEventArgs e)
        {
            m_LibraryID = e.LibraryID;
            // The library is linked to the project only once. It is added to the list in memory
            // only after a successful save.
            if (!m_EngineerInfo.LibraryInfo.Exists(delegate(LibraryEnginnering L) { return L.LibraryID == e.LibraryID; }))
            {
                LibraryEnginnering item = new LibraryEnginnering(IDBDatafile);
                item.EngineerID = m_EngineerInfo.EngineerID;
                item.LibraryID = e.LibraryID;
                item.LibraryShortName = e.LibraryShortName;
                if (item.Save())
                {
                    m_EngineerInfo.LibraryInfo.Add(item);
                }
            }
            SetStateBarText(m_MainPro.LoginType, string.Empty, e.LibraryShortName);
        }

        private void OpenEngineering()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = String.Format("工程文件(*{0})|*{1}", ".jrzl", ".jrzl");
            ofd.Multiselect = false;
            ofd.InitialDirectory = m_LocalSystemSet.EngineerOpenDefaultPath;
            if (ofd.ShowDialog(this) != DialogResult.OK) return;
            OpenEngineerFile(ofd.FileName);
        }

        /// <summary>
        /// Opens a .jrzl project file. While the stored password does not match, it asks for one. A
        /// wrong entry shows a message and starts again from the top by recursion, until the user
        /// cancels.
        /// </summary>
        private void OpenEngineerFile(string fileName)
        {
            // The file becomes the current data file only once it opens, so a cancelled password
            // leaves an open project on its own file.
            IDataBase dataFile = new SQLite(DataBaseType.PROJECT, fileName);
            if (!dataFile.CheckDBPassword())
            {
                frmInput frmI = new frmInput("请输入密码", "");
                frmI.SetPasswordChar('*');
                if (frmI.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                dataFile.Password = Function.Encrypt(frmI.ReturnText, Function.PasswordKey);
                if (!dataFile.CheckDBPassword())
                {
                    MessageBox.Show(this, "密码错误，请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    OpenEngineerFile(fileName);
                    return;
                }
            }
            IDBDatafile = dataFile;
            // Older data files are upgraded to the template version read at startup before any
            // form reads them.
            int DataVersion = GetDataFileVersion(IDBDatafile);
            UpdateDataFile(DataVersion, m_NewDBVersion);
            string EngineerName = Path.GetFileNameWithoutExtension(fileName);
            this.m_frmDataManage = new frmDataManage(m_IDBLibrfile, m_IDBDatafile, m_IDBLocafile);
            m_frmDataManage.MdiParent = this;
            m_EngineerInfo = new ZenviLio.Pritatra.Business.EngineerInfo(m_IDBDatafile);
            m_EngineerInfo.LocalSystemSet = m_LocalSystemSet;
            m_frmDataManage.Text = m_EngineerInfo.GetValue("工程基本信息", "工程名称");
            // The file name is used as the title when the project has no name stored.
            if (m_frmDataManage.Text == string.Empty) m_frmDataManage.Text = EngineerName;
            MaximizeWindows(m_frmDataManage);
            m_frmDataManage.Show();
            m_DataEditor = m_frmDataManage.LoadEditorControl(m_MainPro, m_LocalSystemSet);
            if (m_IsOnline)
            {
                m_DataEditor.ShowWelcomePage(m_MainPro);
            }
            // The result is not used further in this method.
            LocalEngineer local = m_LocalEngineerList.Find(delegate(LocalEngineer le) { return le.EngineerName == EngineerName; });
            m_frmDataManage.SystemSet = m_LocalSystemSet;
            m_frmDataManage.WindowStateChanging += new EventHandler<WindowStateChangingEventHandler>(DataManageWindowStateChanging);
            m_frmDataManage.FormClosed += new FormClosedEventHandler(frmDataManageFormClosed);
            m_frmDataManage.EngineerInfo = this.m_EngineerInfo;
            m_DataEditor.UserRight = m_UserRight;
            m_DataEditor.EngineerInfo = this.m_EngineerInfo;
            m_DataEditor.PrintTable -= new EventHandler(DataEditor_PrintTable);
            m_DataEditor.PrintTable += new EventHandler(DataEditor_PrintTable);
            m_DataEditor.Progressing -= new EventHandler<ProgressEventArgs>(DataEditorProgress);
            m_DataEditor.Progressing += new EventHandler<ProgressEventArgs>(DataEditorProgress);
            m_DataEditor.LibraryChanged -= new EventHandler<LibraryChangedEventArgs>(DataEditorLibraryChanged);
            m_DataEditor.LibraryChanged += new EventHandler<LibraryChangedEventArgs>(DataEditorLibraryChanged);
            m_DataEditor.LoadDBLibraryList();
            m_DataEditor.LoadUserTableRecycle();
            m_ExcelGrid = m_DataEditor.LoadExcelControl(m_EngineerInfo);
            m_ExcelGrid.DrawCAD += new EventHandler(delegate(object o, EventArgs e) { this.DrawCAD(); });
            SetStateBarText(m_MainPro.LoginType, m_EngineerInfo.GetValue("工程基本信息", "工程名称"));
            if (!spreadRibbon1.ribbon1.Tabs.Contains(tabTable))
            {
                spreadRibbon1.ribbon1.Tabs.Insert(IndexTabTable, tabTable);
            }
            if (!spreadRibbon1.ribbon1.Tabs.Contains(tabView))
            {
                spreadRibbon1.ribbon1.Tabs.Insert(IndexTabView, tabView);
            }
            BindRibbon2FpSpread(m_ExcelGrid);
            LoadLatelyJrzl(fileName);
            // Clicks anywhere in the form rebind the ribbon to this form's grid. The handlers are
            // removed again in frmDataManageFormClosed.
            m_frmDataManage.FormClick += new EventHandler(DataManageFormClick);
            BindFormClick(m_frmDataManage.Controls, true);
        }

        /// <summary>
        /// Ribbon commands act on whichever spread is bound here. Only one grid is bound at a time.
        /// </summary>
        private void BindRibbon2FpSpread(ucExcelGrid excelGrid)
        {
            spreadRibbon1.SpreadComponent = excelGrid.fpSpread;
            spreadRibbon1.fpSpreadContextMenuStrip = excelGrid.fpSpreadContextMenuStrip;
            excelGrid.fpSpread.CellClick -= new CellClickEventHandler(DataManageFormClick);
            excelGrid.fpSpread.CellClick += new CellClickEventHandler(DataManageFormClick);
        }

        /// <summary>
        /// Rebinds the ribbon only when the click comes from a data-manage form other than the
        /// current one, so repeated clicks do nothing.
        /// </summary>
        private void DataManageFormClick(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                frmDataManage frmDM = ctrl.FindForm() as frmDataManage;
                if (m_CurrentForm == null)
                {
                    if (frmDM != null)
                    {
                        BindRibbon2FpSpread(frmDM.DataEditor.ExcelGrid);
                        m_CurrentForm = frmDM;
                    }
                }
                else
                {
                    if (frmDM != m_CurrentForm && frmDM != null)
                    {
                        BindRibbon2FpSpread(frmDM.DataEditor.ExcelGrid);
                        m_CurrentForm = frmDM;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the whole control tree recursively. IsAdd false removes what true added.
        /// </summary>
        private void BindFormClick(Control.ControlCollection ccc, bool IsAdd)
        {
            foreach (Control ctrl in ccc)
            {
                if (IsAdd)
                {
                    ctrl.Click += new EventHandler(DataManageFormClick);
                }
                else
                {
                    ctrl.Click -= new EventHandler(DataManageFormClick);
                }
                BindFormClick(ctrl.Controls, IsAdd);
            }
        }

        private void DataEditor_PrintTable(object sender, EventArgs e)
        {
            this.Print(false);
        }

        /// <summary>
        /// 电子签名...
        /// </summary>
        public void ESignature()
        {
            if (m_ExcelGrid == null) return;
            frmESignature frmES = new frmESignature(m_IDBDatafile);
            frmES.SystemSet = m_LocalSystemSet;
            frmES.ShowDialog(this);
        }

        public void TempletManage()
        {
            frmTempletManage frmTM = new frmTempletManage(m_UserRight);
            frmTM.SystemSet = m_LocalSystemSet;
            frmTM.IDBLibrafile = m_IDBLibrfile;
            frmTM.IDBLocalfile = m_IDBLocafile;
            frmTM.IDBNewenfile = m_IDBNewefile;
            frmTM.Show(this);
        }

        private void SystemSet()
        {
            if (m_frmDataManage == null || m_frmDataManage.IsDisposed)
            {
                return;
            }

            // When the project has no local record, an empty one is passed to the dialog.
            LocalEngineer LE = m_LocalEngineerList.Find(delegate(LocalEngineer o) { return o.EngineerID == m_EngineerInfo.EngineerID; });
            if (LE == null) LE = new LocalEngineer(m_IDBLocafile);
            m_frmSystemSet = new frmSystemSet(m_IDBDatafile, m_IDBLocafile, m_LocalSystemSet, LE, m_EngineerInfo);
            m_frmSystemSet.SystemSetChanged += new EventHandler<SystemSetChangedEventArgs>(frmSystemSet_SystemSetChanged);
            m_frmSystemSet.ShowDialog(this);
        }

        void frmSystemSet_SystemSetChanged(object sender, SystemSetChangedEventArgs e)
        {
            spreadRibbon1.SetShowTMBotton(e.SystemSet.ShowTMButton);
        }

        /// <summary>
        /// 合并单位工程
        /// </summary>
        private void MergeEngineer()
        {
            if (m_frmDataManage == null || m_frmDataManage.IsDisposed)
            {
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = String.Format("工程文件(*{0})|*{1}", ".jrzl", ".jrzl");
            ofd.Multiselect = false;
            ofd.InitialDirectory = m_LocalSystemSet.EngineerOpenDefaultPath;
            if (ofd.ShowDialog(this) != DialogResult.OK) return;
            MergeEngineerFile(ofd.FileName);
        }

        /// <summary>
        /// Merges another project file into the open one. The password prompt retries the same way
        /// OpenEngineerFile does. The cursor returns to normal only when MergeFinished fires.
        /// </summary>
        public void MergeEngineerFile(string ProjectFile)
        {
            IDataBase TempDBDatafile = new SQLite(DataBaseType.PROJECT, ProjectFile);
            if (!TempDBDatafile.CheckDBPassword())
            {
                frmInput frmI = new frmInput("请输入密码", "");
                frmI.SetPasswordChar('*');
                if (frmI.ShowDialog(this) != DialogResult.OK)
                {

                    return;
                }
                TempDBDatafile.Password = Function.Encrypt(frmI.ReturnText, Function.PasswordKey);
                if (!TempDBDatafile.CheckDBPassword())
                {
                    MessageBox.Show(this, "密码错误，请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    MergeEngineerFile(ProjectFile);
                    return;
                }
            }
            // The version is read from and upgraded on the open project file.
            int DataVersion = GetDataFileVersion(this.IDBDatafile);
            UpdateDataFile(DataVersion, m_NewDBVersion);
            this.Cursor = Cursors.WaitCursor;
            EngineerInfo newEngineerInfo = new EngineerInfo(TempDBDatafile);
            newEngineerInfo.LocalSystemSet = m_LocalSystemSet;
            MergeEngineer merge = new MergeEngineer();
            merge.MergeFinished += delegate(object o, EventArgs e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "工程合并完成,请重新打开工程文件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            };
            Thread.Sleep(100);
            merge.StartMerge(newEngineerInfo, m_EngineerInfo, m_UserRight);
        }

        private void SaveEngineering()
        {
            if (m_frmDataManage == null || m_frmDataManage.IsDisposed)
            {
                return;
            }
            m_frmDataManage.SaveSpread();
        }

        private void EngineeringInfo()
        {
            if (m_EngineerInfo == null) return;
            frmProjectInfo frmP = new frmProjectInfo(IDBDatafile, m_EngineerInfo, this.m_DataEditor.ListTreeNode, m_UserRight);
            frmP.DataEditor = m_DataEditor;
            frmP.SystemSet = m_LocalSystemSet;
            frmP.ShowDialog(this);
        }

        private void MyTable()
        {
            if (m_frmDataManage == null) return;
            m_frmDataManage.MyTable();
        }

        private void FindTable()
        {
            if (m_frmDataManage == null || m_frmDataManage.IsDisposed) return;
            this.m_frmDataManage.FindTemplet();
        }

        private void Logout()
        {
            DialogResult result = MessageBox.Show(this, "确实要注销吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes) return;

            // Every project form in the panel, docked or loose, is closed (and backed up) before
            // Restart disposes this form. IsCodeClsoe tells each form that the close comes from code.
            foreach (frmDataManage frmDM in new System.Collections.ArrayList(m_PanelWindows.Controls))
            {
                frmDM.IsCodeClsoe = true;
                frmDM.Close();
                frmDM.Dispose();
            }

            frmWebLogin frmWL = new frmWebLogin(m_IDBLocafile, this.m_MainPro);
            frmWL.UpdateLoginTime();
            // Setting this flag skips the exit confirmation when Restart closes this form.
            this.m_IsLogout = true;
            Application.Restart();

        }

        private void mainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_IsLogout)
            {
                DialogResult result = MessageBox.Show(this, "确实要退出系统吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Closing goes ahead only on Yes. Any other answer cancels it.
                if (result == DialogResult.Yes) return;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the form as maximized by docking it borderless inside the panel, and pushes it on
        /// m_WindowsMaxStack. That stack is what the ribbon's window-state commands pop.
        /// </summary>
        private void MaximizeWindows(frmDataManage form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            this.Text = m_MainPro.SoftwareName + " - " + m_IDBDatafile.SqlLineFile;
            m_PanelWindows.Controls.Add(form);
            form.Dock = DockStyle.Fill;        //最大化
            // The WinForms state stays Normal. Docking alone makes the form look maximized.
            form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            m_WindowsMaxStack.Push(form);
            spreadRibbon1.SetWindowsState(true);
        }

        private void DataManageSizeChanged(object sender, EventArgs e)
        {
            frmDataManage form = sender as frmDataManage;
            if (form == null) return;
            if (form.WindowState == FormWindowState.Maximized)
            {
                MaximizeWindows(form);
            }
            else if (form.WindowState == FormWindowState.Normal)
            {

            }
            else if (form.WindowState == FormWindowState.Minimized)
            {

            }
        }

        private void DataManageWindowStateChanging(object sender, WindowStateChangingEventHandler e)
        {
            frmDataManage form = sender as frmDataManage;
            if (form == null) return;
            if (e.WindowState == ZenviLio.Pritatra.Common.WindowState.Maximized)
            {
                MaximizeWindows(form);
            }
            else if (e.WindowState == ZenviLio.Pritatra.Common.WindowState.Normal)
            {

            }
            else if (e.WindowState == ZenviLio.Pritatra.Common.WindowState.Minimized)
            {
                Console.Write(e.WindowState.ToString());
            }
        }

        /// <summary>
        /// The data file is backed up on every close. When the panel has no forms left, the ribbon
        /// goes back to the project tab and the project-only tabs are removed.
        /// </summary>
        private void frmDataManageFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Text = m_MainPro.SoftwareName;
            SetStateBarText(m_MainPro.LoginType, string.Empty, string.Empty);
            frmDataManage form = sender as frmDataManage;
            form.BackupDataFile();        //只要窗口关闭就备份一次数据文件...
            BindFormClick(form.Controls, false);
            // Commands that check m_EngineerInfo for null stop working after the current project's
            // window closes; an earlier project's close leaves the current one's info.
            if (form == m_frmDataManage) this.m_EngineerInfo = null;
            // A closed window leaves the stack of docked windows.
            m_WindowsMaxStack = new Stack<frmDataManage>(m_WindowsMaxStack.Where(f => f != form).Reverse());
            form.Dispose();
            if (m_PanelWindows.Controls.Count > 0)
            {
                spreadRibbon1.SetWindowsState(true);
            }
            else
            {
                spreadRibbon1.SetWindowsState(false);
                if (spreadRibbon1.ribbon1.ActiveTab != tabEngin)
                {
                    spreadRibbon1.ribbon1.ActiveTab = tabEngin;
                }
                spreadRibbon1.ribbon1.Tabs.Remove(tabView);
                spreadRibbon1.ribbon1.Tabs.Remove(tabTable);
            }
        }

        /// <summary>
        /// sender is the state name as a string, not a control. Maximized closes the top form.
        /// Minimized and Normal pop it off the stack and make it a sizable window again.
        /// </summary>
        private void SpreadRibbonWindowStateChanging(object sender, EventArgs e)
        {
            if (m_WindowsMaxStack.Count == 0)
            {
                spreadRibbon1.SetWindowsState(m_WindowsMaxStack.Count > 0);
            }
            else if (sender.ToString() == "Maximized")
            {
                frmDataManage form = m_WindowsMaxStack.Peek();
                if (form == null) return;
                form.Close();
            }
            else if (sender.ToString() == "Minimized")
            {
                frmDataManage form = m_WindowsMaxStack.Pop();
                if (form == null) return;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.WindowState = FormWindowState.Minimized;
                spreadRibbon1.SetWindowsState(m_WindowsMaxStack.Count > 0);
            }
            else if (sender.ToString() == "Normal")
            {
                frmDataManage form = m_WindowsMaxStack.Pop();
                if (form == null) return;
                form.Dock = DockStyle.None;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.WindowState = FormWindowState.Normal;
                spreadRibbon1.SetWindowsState(m_WindowsMaxStack.Count > 0);
            }
        }

        private void LoadLocalEngin(out List<LocalEngineer> ListLocalEngineer)
        {
            ListLocalEngineer = new List<LocalEngineer>();
            DataTable dt = m_IDBLocafile.Query("select * from LocalEngineer");
            foreach (DataRow dr in dt.Rows)
            {
                ListLocalEngineer.Add(new LocalEngineer(m_IDBLocafile)
                {
                    EngineerID = dr["EngineerID"].ToString(),
                    EngineerPW = dr["EngineerPW"].ToString(),
                    EngineerNO = dr["EngineerNO"].ToString(),
                    EngineerName = dr["EngineerName"].ToString(),
                    LibraryID = dr["LibraryID"].ToString().PadLeft(2, '0')
                });
            }
        }

        /// <summary>
        /// 设置状态栏
        /// </summary>
        /// <param name="lt">登录方式</param>
        /// <param name="EngnneringName">工程名称</param>
        /// <param name="LibName">资料库名称</param>
        private void SetStateBarText(UserLoginType lt = UserLoginType.LoginOnlione,
            string EngnneringName = "", string LibName = "")
        {
            // With an online login, the library label is cleared only when both names are empty. A
            // key login always shows the key text in that label.
            if (lt == UserLoginType.LoginOnlione)
            {
                if (EngnneringName == string.Empty && LibName == string.Empty)
                {
                    labelEngineeringName.Text = string.Empty;
                    labelLibName.Text = string.Empty;
                }

                if (LibName != string.Empty)
                {
                    labelLibName.Text = "当前库：" + LibName.Trim();
                    Graphics g = this.CreateGraphics();
                    SizeF sf = g.MeasureString(labelLibName.Text, labelLibName.Font);
                    // The label is sized to the measured text plus 10 px of padding.
                    labelLibName.Size = new System.Drawing.Size(Convert.ToInt32(sf.Width) + 10, Convert.ToInt32(sf.Height));
                }
            }
            else if (lt == UserLoginType.LoginByLock)
            {
                labelLibName.Text = m_LoclLoginText;
                Graphics g = this.CreateGraphics();
                SizeF sf = g.MeasureString(labelLibName.Text, labelLibName.Font);
                labelLibName.Size = new System.Drawing.Size(Convert.ToInt32(sf.Width) + 10, Convert.ToInt32(sf.Height));
            }

            if (EngnneringName != string.Empty)
            {
                labelEngineeringName.Text = "当前工程：" + EngnneringName.Trim();
                Graphics g = this.CreateGraphics();
                SizeF sf = g.MeasureString(labelEngineeringName.Text, labelEngineeringName.Font);
                labelEngineeringName.Size = new System.Drawing.Size(Convert.ToInt32(sf.Width) + 10, Convert.ToInt32(sf.Height));
            }
        }

        private void mainFrame_MdiChildActivate(object sender, EventArgs e)
        {
            frmDataManage DataManage = sender as frmDataManage;
            if (DataManage == null) return;
            DataManage.Text = "mainFrame_MdiChildActivate";
        }

        /// <summary>
        /// 窗口排列方式...
        /// </summary>
        private void SpreadRibbonMdiLayout(object sender, EventArgs e)
        {
            if (sender.ToString() == "ArrangeIcons")
            {
            }
            else if (sender.ToString() == "Cascade")  //层叠
            {
                // Cascade moves each window 30 px right and 30 px down from the previous one,
                // starting at (30, 30).
                int iTop = 30;
                int iLeft = 30;
                if (m_PanelWindows.Controls.Count > 0)
                {
                    // Every maximized form is first returned to Normal, which empties the stack.
                    while (m_WindowsMaxStack.Count > 0)
                    {
                        SpreadRibbonWindowStateChanging("Normal", new EventArgs());
                    }

                    foreach (Control ctl in m_PanelWindows.Controls)
                    {
                        ctl.Top = iTop;
                        iTop += 30;
                        ctl.Left = iLeft;
                        iLeft += 30;
                        ctl.BringToFront();
                    }
                }
            }
            else if (sender.ToString() == "TileHorizontal") //水平铺设
            {
                int iTop = 0;
                int iLeft = 0;
                if (m_PanelWindows.Controls.Count > 0)
                {
                    while (m_WindowsMaxStack.Count > 0)
                    {
                        SpreadRibbonWindowStateChanging("Normal", new EventArgs());
                    }

                    // Windows share the panel height equally. A 600 px panel with 3 windows gives
                    // each 200 px, stacked from the top.
                    int iHeight = m_PanelWindows.Height / (m_PanelWindows.Controls.Count);
                    foreach (Control ctl in m_PanelWindows.Controls)
                    {
                        ctl.Height = iHeight;
                        ctl.Width = m_PanelWindows.Width;
                        ctl.Top = iTop;
                        iTop += ctl.Height;
                        ctl.Left = iLeft;
                        ctl.BringToFront();
                    }
                }
            }
            else if (sender.ToString() == "TileVertical")  //垂直铺设
            {
                int iTop = 0;
                int iLeft = 0;
                if (m_PanelWindows.Controls.Count > 0)
                {
                    while (m_WindowsMaxStack.Count > 0)
                    {
                        SpreadRibbonWindowStateChanging("Normal", new EventArgs());
                    }

                    foreach (Control ctl in m_PanelWindows.Controls)
                    {
                        // Windows share the panel width equally. A 900 px panel with 3 windows
                        // gives each 300 px, placed left to right.
                        int iWidth = m_PanelWindows.Width / (m_PanelWindows.Controls.Count);
                        ctl.Height = m_PanelWindows.Height;
                        ctl.Width = iWidth;
                        ctl.Top = iTop;
                        ctl.Left = iLeft;
                        iLeft += ctl.Width;
                        ctl.BringToFront();
                    }
                }
            }
        }

        private void labelAbout_Click(object sender, EventArgs e)
        {
            frmAboutForm frm = new frmAboutForm(m_MainPro);
            if (software != null)
            {
                frm.Version = software.GetVersion();
            }
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void InsertImageText()
        {
            frmInsertImageText frmImg = new frmInsertImageText();
            frmImg.SystemSet = m_LocalSystemSet;
            if (frmImg.ShowDialog(this) != DialogResult.OK) return;
            // The cell type is set before the value. The text goes into the image's Tag.
            spreadRibbon1.SpreadComponent.ActiveSheet.ActiveCell.CellType = new ImageTextCellType();
            Image image = frmImg.GetImage();
            image.Tag = frmImg.GetText();
            spreadRibbon1.SpreadComponent.ActiveSheet.ActiveCell.Value = image;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            RibbonOrbRecentItem item = sender as RibbonOrbRecentItem; //得到RibbonButton的name属性
            string fileName = item.Tag.ToString();
            if (File.Exists(fileName))
            {
                OpenEngineerFile(fileName);
            }
            else
            {
                DialogResult result = MessageBox.Show(this, string.Format("该快捷方式所指向的资料 \"{0}\" 已经更改或移动，因此该快捷方式无法正常工作. \r\n是否删除该快捷方式?", item.Text), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    LocalLatelyZL local = new LocalLatelyZL(m_IDBLocafile);
                    // The recent item is removed from the ribbon only when the local database
                    // delete succeeds.
                    if (local.Delete(fileName))
                    {
                        spreadRibbon1.ribbon1.OrbDropDown.RecentItems.Remove(item);
                    }
                }
            }
        }

        private void SpreadRibbon1_ClearLatelyRecord(object sender, EventArgs e)
        {
            LocalLatelyZL local = new LocalLatelyZL(m_IDBLocafile);
            spreadRibbon1.ribbon1.OrbDropDown.RecentItems.Clear();
            local.Clear();
        }

        /// <summary>
        /// With a file name, that file is first recorded as recently used. The ribbon list is then
        /// rebuilt from the database, limited to LatelyZLCount entries.
        /// </summary>
        private void LoadLatelyJrzl(string fileName = "")
        {
            if (fileName != string.Empty)
            {
                LocalLatelyZL tempLatelyZL = new LocalLatelyZL(m_IDBLocafile);
                tempLatelyZL.ZLLocation = fileName;
                tempLatelyZL.Save();
            }
            LocalLatelyZL local = new LocalLatelyZL(m_IDBLocafile);
            List<LocalLatelyZL> listLatelyZl = local.LoadLately(m_LocalSystemSet.LatelyZLCount);
            spreadRibbon1.ribbon1.OrbDropDown.RecentItems.Clear();
            foreach (LocalLatelyZL item in listLatelyZl)
            {
                RibbonOrbRecentItem recentItem = new RibbonOrbRecentItem(Path.GetFileName(item.ZLLocation));
                recentItem.Tag = item.ZLLocation;
                recentItem.Click += new EventHandler(Item_Click);
                recentItem.ToolTip = item.ZLLocation;
                recentItem.Image = global::ZenviLio.Pritatra.Properties.Resources.logo32;
                spreadRibbon1.ribbon1.OrbDropDown.RecentItems.Add(recentItem);
            }
        }

        /// <summary>
        /// 添加数据目录
        /// </summary>
        private void AddDirectory()
        {
            string Path = @"E:\02.Document\01.资料软件\广东资料组卷目录系统";
            DirectoryInfo dir = new DirectoryInfo(Path);
            TempletDirectory directoryRoot = new TempletDirectory(m_IDBLibrfile);
            directoryRoot.TempletDirectoryID = TempletDirectoryID;
            directoryRoot.SortID = 1;
            directoryRoot.ParentTempletDirectoryID = 0;
            directoryRoot.DirectoryText = dir.Name;
            directoryRoot.DirectoryType = 1;
            TempletDirectoryID++;
            if (directoryRoot.Save())
            {
                //这是根目录...
                DoDirectory(dir, directoryRoot.TempletDirectoryID, true);
            }
        }

        /// <summary>
        /// Saves each file in dir as a template entry (type 2) under ParentObjectID, then each
        /// sub-folder as a directory (type 1), and recurses into it. Ids come from the shared
        /// TempletDirectoryID counter.
        /// </summary>
        private void DoDirectory(DirectoryInfo dir, int ParentObjectID, bool b)
        {
            FileInfo[] farr = dir.GetFiles();
            int i = 1;
            m_LastSortID = 0;
            foreach (FileInfo file in farr)
            {
                TempletDirectory Td = new TempletDirectory(m_IDBLibrfile);
                Td.TempletDirectoryID = TempletDirectoryID;
                Td.ParentTempletDirectoryID = ParentObjectID;
                Td.DirectoryType = 2;

                string fileName = Path.GetFileNameWithoutExtension(file.Name).ToUpper();
                string sourceNO = string.Empty;
                string templetTableNO = string.Empty;
                string sortID = string.Empty;
                string directoryText = string.Empty;
                string[] strarray;
                for (int j = 0; j < fileName.Length; j++)
                {
                    if (!ABC.Contains(fileName.Substring(j, 1)))
                    {
                        // The table number is the name up to the first character outside ABC.
                        // "A-B-01 表" gives "A-B-01" and sort 1. "A-B-01-02 表" gives "A-B-01/02"
                        // and sort 102. With exactly three parts, "_" becomes "/".
                        sourceNO = fileName.Substring(0, j).Trim();
                        strarray = sourceNO.Split(new char[] { '-' });
                        if (strarray != null && strarray.Length > 2)
                        {
                            sortID = strarray[2];
                            for (int z = 3; z < strarray.Length; z++)
                            {
                                sortID += strarray[z];
                            }
                        }
                        if (strarray.Length == 3)
                        {
                            templetTableNO = sourceNO.Replace("_", "/");
                        }
                        else
                        {
                            templetTableNO = strarray[0] + "-" + strarray[1] + "-" + strarray[2] + "/" + strarray[3];
                        }
                        directoryText = templetTableNO + " " + fileName.Replace(sourceNO, string.Empty).Trim();
                        break;
                    }
                }
                Td.TemletTableNO = templetTableNO;
                Td.DirectoryText = directoryText;
                try
                {
                    Td.SortID = Convert.ToInt32(sortID.Replace("_", String.Empty));
                }
                catch
                {
                    // When the sort part is not a number, the entry is placed right after the
                    // previous one.
                    Td.SortID = m_LastSortID + 1;
                }
                m_LastSortID = Td.SortID;
                TempletDirectoryID++;
                Td.Save();
                i++;
            }

            DirectoryInfo[] darr = dir.GetDirectories();
            i = 1;
            foreach (DirectoryInfo folder in darr)
            {
                TempletDirectory templetDir = new TempletDirectory(m_IDBLibrfile);
                templetDir.TempletDirectoryID = TempletDirectoryID;
                templetDir.SortID = i;
                templetDir.ParentTempletDirectoryID = ParentObjectID;
                // At the root level the first two characters of a folder name are dropped.
                templetDir.DirectoryText = b ? folder.Name.Substring(2, folder.Name.Length - 2) : folder.Name;
                templetDir.DirectoryType = 1;

                TempletDirectoryID++;
                i++;
                if (templetDir.Save())
                {
                    DoDirectory(folder, templetDir.TempletDirectoryID, false);
                }
            }
        }

        private void UpdateDataFile(int DataVersion, int NewDBVersion)
        {
            UpdateDataFile ud = new UpdateDataFile(this.m_IDBDatafile, DataVersion, NewDBVersion);
            ud.StartUpdate();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrame));
            this.panelStateBar = new System.Windows.Forms.Panel();
            this.labelTelephone = new System.Windows.Forms.Label();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.labelProgressFore = new System.Windows.Forms.Label();
            this.labelProgressBack = new System.Windows.Forms.Label();
            this.labelEngineeringName = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.labelLibName = new System.Windows.Forms.Label();
            this.timerLoadFinished = new System.Windows.Forms.Timer(this.components);
            this.timerDog = new System.Windows.Forms.Timer(this.components);
            this.panelStateBar.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStateBar
            // 
            this.panelStateBar.Controls.Add(this.labelTelephone);
            this.panelStateBar.Controls.Add(this.panelProgress);
            this.panelStateBar.Controls.Add(this.labelEngineeringName);
            this.panelStateBar.Controls.Add(this.labelAbout);
            this.panelStateBar.Controls.Add(this.labelLibName);
            this.panelStateBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStateBar.Location = new System.Drawing.Point(0, 550);
            this.panelStateBar.Name = "panelStateBar";
            this.panelStateBar.Size = new System.Drawing.Size(1020, 22);
            this.panelStateBar.TabIndex = 11;
            // 
            // labelTelephone
            // 
            this.labelTelephone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTelephone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTelephone.Location = new System.Drawing.Point(707, 0);
            this.labelTelephone.Name = "labelTelephone";
            this.labelTelephone.Size = new System.Drawing.Size(78, 22);
            this.labelTelephone.TabIndex = 4;
            this.labelTelephone.Text = "电话号码";
            this.labelTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.labelProgressFore);
            this.panelProgress.Controls.Add(this.labelProgressBack);
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelProgress.Location = new System.Drawing.Point(555, 0);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(152, 22);
            this.panelProgress.TabIndex = 3;
            // 
            // labelProgressFore
            // 
            this.labelProgressFore.BackColor = System.Drawing.Color.SteelBlue;
            this.labelProgressFore.Location = new System.Drawing.Point(0, 2);
            this.labelProgressFore.Name = "labelProgressFore";
            this.labelProgressFore.Size = new System.Drawing.Size(0, 18);
            this.labelProgressFore.TabIndex = 1;
            // 
            // labelProgressBack
            // 
            this.labelProgressBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelProgressBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelProgressBack.Location = new System.Drawing.Point(0, 0);
            this.labelProgressBack.Name = "labelProgressBack";
            this.labelProgressBack.Size = new System.Drawing.Size(152, 22);
            this.labelProgressBack.TabIndex = 0;
            this.labelProgressBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEngineeringName
            // 
            this.labelEngineeringName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelEngineeringName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelEngineeringName.Location = new System.Drawing.Point(392, 0);
            this.labelEngineeringName.Name = "labelEngineeringName";
            this.labelEngineeringName.Size = new System.Drawing.Size(163, 22);
            this.labelEngineeringName.TabIndex = 1;
            this.labelEngineeringName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAbout
            // 
            this.labelAbout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAbout.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelAbout.Location = new System.Drawing.Point(785, 0);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(235, 22);
            this.labelAbout.TabIndex = 2;
            this.labelAbout.Text = "关于 示例云资料管理系统 v0000.00.00";
            this.labelAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAbout.Click += new System.EventHandler(this.labelAbout_Click);
            // 
            // labelLibName
            // 
            this.labelLibName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLibName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLibName.Location = new System.Drawing.Point(0, 0);
            this.labelLibName.Name = "labelLibName";
            this.labelLibName.Size = new System.Drawing.Size(392, 22);
            this.labelLibName.TabIndex = 0;
            this.labelLibName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerLoadFinished
            // 
            this.timerLoadFinished.Tick += new System.EventHandler(this.timerLoadFinished_Tick);
            // 
            // timerDog
            // 
            this.timerDog.Interval = 2000;
            this.timerDog.Tick += new System.EventHandler(this.timerDog_Tick);
            // 
            // mainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 572);
            this.Controls.Add(this.panelStateBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "mainFrame";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainFrame_FormClosing);
            this.Load += new System.EventHandler(this.mainFrame_Load);
            this.MdiChildActivate += new System.EventHandler(this.mainFrame_MdiChildActivate);
            this.panelStateBar.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
