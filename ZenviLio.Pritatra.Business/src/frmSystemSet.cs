/*
 * Edits application settings in a three-tab dialog and writes them back through the settings
 * objects passed to the constructor. The constructor copies LocalSystemSet values into the general
 * tab. The Load handler then adds the decrypted engineering password, the engineer flags, the
 * printer list and the two node trees read from the local database. The 通用 and 系统 tabs each pair a
 * tree of CommonInfo or SystemInfo objects, kept in each TreeNode.Tag, with a code box and a
 * content box. A right-click sets a flag shared by both trees, which the context menus read to
 * enable their items. Saving persists only the tab that is open when the save button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using JRControls;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmSystemSet : BForm
    {
        /// <summary>
        /// General-tab settings; Save writes the control values back into this object and then
        /// calls Update, and the same instance is handed to SystemSetChanged listeners.
        /// </summary>
        private LocalSystemSet m_SystemSet;
        private EngineerInfo m_EngineerInfo;
        /// <summary>
        /// Holds the encrypted engineering password; Load decrypts it for display and Save encrypts
        /// the typed text back into it.
        /// </summary>
        private LocalEngineer m_LocalEngineer;
        /// <summary>
        /// Local database that both trees are queried from and that every CommonInfo and SystemInfo
        /// created here is bound to.
        /// </summary>
        private IDataBase m_DBLocalfile;
        /// <summary>
        /// Data file whose database password follows the engineering password whenever a non-empty
        /// password is saved.
        /// </summary>
        private IDataBase m_DBDatafile;

        /// <summary>
        /// Set by the right-click handlers of both trees and read by both context menus and both
        /// add handlers, so it reflects whichever tree was right-clicked last.
        /// </summary>
        private bool IsSelectedNode = false;
        //-----------------------------------------------
        //通用结点列表
        private List<TreeNode> listCommonNode = new List<TreeNode>();
        //系统结点列表
        private List<TreeNode> listSystemNode = new List<TreeNode>();


        /// <summary>
        /// Copies the stored general settings into the controls here; the password, engineer flags,
        /// printers and trees are filled later in the Load handler.
        /// </summary>
        public frmSystemSet(IDataBase DBDatafile, IDataBase DBLocalfile, LocalSystemSet systemset, LocalEngineer localpw, EngineerInfo engininfo)
        {
            InitializeComponent();
            // Caps the form at the primary screen's working area, so a maximized or resized window
            // stays clear of the taskbar.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            // Bottom-right anchors keep the save and cancel buttons in the corner once CanResize
            // lets the user resize the form.
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ShowBoxControl = false;
            this.ShowBoxMin = false;
            this.CanResize = true;

            m_DBLocalfile = DBLocalfile;
            m_DBDatafile = DBDatafile;
            m_SystemSet = systemset;
            m_LocalEngineer = localpw;
            m_EngineerInfo = engininfo;

            this.txtEngineerOpenDefaultPath.Text = m_SystemSet.EngineerOpenDefaultPath;
            this.txtSaveAsETCDefaultPath.Text = m_SystemSet.SaveAsETCDefaultPath;
            this.cbbDefaultPrinter.Text = m_SystemSet.DefaultPrinter;
            // A NumericUpDown throws when Value is set outside its range, so stored counts must
            // stay within the designer limits: 0 to 20 here and for the next control, and 1 to
            // 20000 minutes for auto-save.
            this.numEngineFileBackupCount.Value = m_SystemSet.EngineFileBackupCount;
            this.numLatelyZLCount.Value = m_SystemSet.LatelyZLCount;
            this.cbShowTMButton.Checked = m_SystemSet.ShowTMButton;
            this.numEngineAutoSave.Value = m_SystemSet.EngineAutoSave;
        }
        //加载事件
        private void frmSystemSet_Load(object sender, EventArgs e)
        {
            // A null stored password shows as an empty box; otherwise it is decrypted with the
            // same key that Save encrypts with.
            this.txtEngineerPW.Text = m_LocalEngineer.EngineerPW == null ? string.Empty : Function.Decrypt(m_LocalEngineer.EngineerPW, Function.PasswordKey);
            this.cbAutoNumber.Checked = m_EngineerInfo.EngineerSet.AutoNumber;
            this.cbAutoReportCheckTable.Checked = m_EngineerInfo.EngineerSet.AutoReportCheckTable;
            // The printer list is loaded before the empty-check below, so that check sees the
            // combo text as it stands after LoadPrinter has run.
            Function.LoadPrinter(this, this.cbbDefaultPrinter);
            // When the printer and both paths are all empty, defaults are filled in and written at
            // once, so the next opening finds stored values instead of blanks.
            if (this.cbbDefaultPrinter.Text == string.Empty && this.txtEngineerOpenDefaultPath.Text == string.Empty && this.txtSaveAsETCDefaultPath.Text == string.Empty)
            {
                this.txtEngineerOpenDefaultPath.Text = Function.GetGCZLDirectory("");
                this.txtSaveAsETCDefaultPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // With no installed printers the combo text stays empty, and that empty name is
                // still stored.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters != null &&
                    System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                {
                    this.cbbDefaultPrinter.Text = System.Drawing.Printing.PrinterSettings.InstalledPrinters[0];
                }
                m_SystemSet.DefaultPrinter = this.cbbDefaultPrinter.Text;
                m_SystemSet.EngineerOpenDefaultPath = this.txtEngineerOpenDefaultPath.Text.Trim();
                m_SystemSet.SaveAsETCDefaultPath = this.txtSaveAsETCDefaultPath.Text.Trim();
                m_SystemSet.Update();
            }
            // The node lists are never cleared, so each tree is built only the first time Load
            // runs on this form instance.
            if (listCommonNode.Count == 0)
            {
                this.LoadCommonUseTree();
            }
            if (listSystemNode.Count == 0)
            {
                this.LoadSystemTree();
            }
        }
        //浏览默认打开位置事件
        private void btnDefaultOpenSaveLocation_Click(object sender, EventArgs e)
        {
            SetPath(this.txtEngineerOpenDefaultPath);
        }
        //浏览截图另存位置事件
        private void btnDefaultPath_Click(object sender, EventArgs e)
        {
            SetPath(this.txtSaveAsETCDefaultPath);
        }

        //保存事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the currently open tab is saved; for example, clicking save on the 系统 tab with
            // no node selected makes Save return false and shows the failure message.
            if (!Save(this.tabSet.SelectedIndex))
            {
                System.Windows.Forms.MessageBox.Show(this, "系统设置保存失败", "提示", MessageBoxButtons.OK,
                     MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #region 系统结点菜单事件
        /// <summary>
        /// Renames the selected system node: the new text is written through SystemInfo.UpdateText
        /// and then shown on the tree node.
        /// </summary>
        private void tsmiEditSystem_Click(object sender, EventArgs e)
        {
            if (this.tvSystem.SelectedNode == null) return;

            frmInput frm = new frmInput("编辑节点", this.tvSystem.SelectedNode.Text);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SystemInfo info = this.tvSystem.SelectedNode.Tag as SystemInfo;
                info.UpdateText(frm.ReturnText);
                this.tvSystem.SelectedNode.Text = frm.ReturnText;
            }
        }

        /// <summary>
        /// Same rename flow for the common-use tree, going through CommonInfo.UpdateText.
        /// </summary>
        private void tsmiEditCommon_Click(object sender, EventArgs e)
        {
            if (this.tvCommonUse.SelectedNode == null) return;

            frmInput frm = new frmInput("编辑节点", this.tvCommonUse.SelectedNode.Text);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                CommonInfo info = this.tvCommonUse.SelectedNode.Tag as CommonInfo;
                info.UpdateText(frm.ReturnText);
                this.tvCommonUse.SelectedNode.Text = frm.ReturnText;
            }
        }
        #endregion

        //系统设置改变
        public event EventHandler<SystemSetChangedEventArgs> SystemSetChanged;

        #region 系统设置保存
        /// <summary>
        /// Index 0 saves the general tab, 1 the content and code of the selected common node, 2
        /// those of the selected system node; any other index, or a tree tab with nothing selected,
        /// returns false.
        /// </summary>
        private bool Save(int index)
        {
            if (index == 0)
            {
                m_SystemSet.EngineerOpenDefaultPath = this.txtEngineerOpenDefaultPath.Text;
                m_SystemSet.SaveAsETCDefaultPath = this.txtSaveAsETCDefaultPath.Text;
                m_SystemSet.DefaultPrinter = this.cbbDefaultPrinter.Text;
                m_SystemSet.EngineFileBackupCount = Convert.ToInt32(numEngineFileBackupCount.Value);
                m_SystemSet.LatelyZLCount = Convert.ToInt32(numLatelyZLCount.Value);
                m_SystemSet.ShowTMButton = cbShowTMButton.Checked;
                m_SystemSet.EngineAutoSave = Convert.ToInt32(numEngineAutoSave.Value);
                // SystemSetChanged is raised only when this Update succeeds, so listeners never
                // receive settings that failed to store.
                bool rs1 = m_SystemSet.Update();
                if (rs1)
                {
                    if (SystemSetChanged != null)
                    {
                        SystemSetChanged(this, new SystemSetChangedEventArgs() { SystemSet = m_SystemSet });
                    }
                }
                // Starts as true so that leaving the password box blank keeps the stored password
                // and does not count as a failure.
                bool rs2 = true;
                if (this.txtEngineerPW.Text.Trim() != string.Empty)
                {
                    // The encrypted form, not the typed text, is both stored and used as the data
                    // file's database password.
                    m_LocalEngineer.EngineerPW = Function.Encrypt(this.txtEngineerPW.Text, Function.PasswordKey);
                    rs2 = m_LocalEngineer.Update();
                    if (rs2)
                    {
                        //设置或修改数据文件密码
                        if (m_DBDatafile.Password == string.Empty)
                        {
                            // A data file with no password gets one set, while one that already
                            // has a password has it changed; the outcome of either call is not
                            // part of the returned result.
                            m_DBDatafile.SetDBPassword(m_LocalEngineer.EngineerPW);
                        }
                        else
                        {
                            m_DBDatafile.ChangeDBPassword(m_LocalEngineer.EngineerPW);
                        }
                    }
                }
                m_EngineerInfo.EngineerSet.AutoNumber = cbAutoNumber.Checked;
                m_EngineerInfo.EngineerSet.AutoReportCheckTable = cbAutoReportCheckTable.Checked;
                bool rs3 = m_EngineerInfo.EngineerSet.Update();

                // Non-short-circuit & over three flags that are all already computed: the tab
                // counts as saved only if the settings, the password and the engineer flags all
                // stored.
                return rs1 & rs2 & rs3;
            }
            else if (index == 1)
            {
                if (this.tvCommonUse.SelectedNode != null)
                {
                    CommonInfo info = this.tvCommonUse.SelectedNode.Tag as CommonInfo;
                    // TrimEnd with an empty char array trims trailing white space, so trailing
                    // blank lines in the multi-line content are dropped while the code text is
                    // stored as typed.
                    return info.UpdateContentCode(this.txtCommonUse.Text.TrimEnd(new char[] { }), this.txtCommonCode.Text);
                }
                else
                    return false;
            }
            else if (index == 2)
            {
                if (this.tvSystem.SelectedNode != null)
                {
                    SystemInfo info = this.tvSystem.SelectedNode.Tag as SystemInfo;
                    // Same as the common tab: content loses trailing white space and the code is
                    // stored unchanged.
                    return info.UpdateContentCode(this.txtSystem.Text.TrimEnd(new char[] { }), this.txtSystemCode.Text);
                }
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        #region 选择路径

        /// <summary>
        /// Both path boxes are read-only, so this dialog is the only way to change them; cancelling
        /// leaves the text as it was.
        /// </summary>
        public void SetPath(TextBox textbox)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.RootFolder = Environment.SpecialFolder.Desktop;
            if (folder.ShowDialog(this) == DialogResult.OK)
            {
                textbox.Text = folder.SelectedPath;
            }
        }
        #endregion

        #region 通用库树

        #region 鼠标按下事件
        /// <summary>
        /// A right-click selects the node under the cursor before the context menu opens, so the
        /// menu acts on that node; a click on empty space clears the selection and the flag.
        /// </summary>
        private void tvCommonUse_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = this.tvCommonUse.GetNodeAt(this.tvCommonUse.PointToClient(Cursor.Position));
                if (node == null)
                {
                    this.IsSelectedNode = false;
                    this.tvCommonUse.SelectedNode = null;
                }
                else
                {
                    this.IsSelectedNode = true;
                    this.tvCommonUse.SelectedNode = node;
                    // Setting SelectedNode also raises AfterSelect, which fills both the content
                    // and the code boxes.
                    this.txtCommonUse.Text = (node.Tag as CommonInfo).NodeContent;
                }
            }
        }
        #endregion

        #region 菜单状态控制
        /// <summary>
        /// Add is enabled only when no node was right-clicked, and add-child and delete only when
        /// one was; the edit item is not toggled and returns early itself when nothing is selected.
        /// </summary>
        private void contextMenuCommonUse_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tsmiCUAddNode.Enabled = !IsSelectedNode;
            tsmiCUAddSubNode.Enabled = IsSelectedNode;
            tsmiCUDeleteNode.Enabled = IsSelectedNode;
        }
        #endregion

        #region 节点选择事件
        /// <summary>
        /// Keeps the code and content boxes in step with the selection, which is what Save later
        /// writes back for index 1.
        /// </summary>
        private void tvCommonUse_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CommonInfo info = e.Node.Tag as CommonInfo;
            if (info == null) return;
            this.txtCommonUse.Text = info.NodeContent;
            this.txtCommonCode.Text = info.NodeCode;
        }
        #endregion

        #region 树加载
        /// <summary>
        /// Parents are found only among nodes already built, so a row must come after its parent in
        /// the query result; a row whose ParentNodeID matches no earlier node becomes a root.
        /// </summary>
        public void LoadCommonUseTree()
        {
            this.tvCommonUse.Nodes.Clear();
            DataTable table = m_DBLocalfile.Query("Select * from LocalCommonInfo");
            foreach (DataRow row in table.Rows)
            {
                CommonInfo common = new CommonInfo(m_DBLocalfile, row);
                TreeNode node = new TreeNode(common.NodeText);
                node.Tag = common;
                // For example, row B with ParentNodeID 1 hangs under row A with NodeID 1 only if A
                // was read first; otherwise B is placed at the root.
                TreeNode parentNode = listCommonNode.Find(n => ((n.Tag as CommonInfo).NodeID == common.ParentNodeID));
                if (parentNode != null)
                {
                    parentNode.Nodes.Add(node);
                }
                else
                {
                    this.tvCommonUse.Nodes.Add(node);
                }
                listCommonNode.Add(node);
            }
            this.tvCommonUse.ExpandAll();
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// Adds under the right-clicked node when the flag is set, otherwise at the root; the
        /// database row is saved first and the tree node is created only if Save succeeds.
        /// </summary>
        private void tsmiCUAddNode_Click(object sender, EventArgs e)
        {
            frmInput frm = new frmInput("添加 - 通用信息", "");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                CommonInfo common = new CommonInfo(m_DBLocalfile);
                if (IsSelectedNode)
                {
                    CommonInfo parentNode = this.tvCommonUse.SelectedNode.Tag as CommonInfo;
                    if (parentNode != null)
                    {
                        common.ParentNodeID = parentNode.NodeID;
                    }
                }
                common.NodeText = frm.ReturnText;
                if (common.Save())
                {
                    TreeNode node = new TreeNode(common.NodeText);
                    node.Tag = common;
                    if (IsSelectedNode)
                    {
                        this.tvCommonUse.SelectedNode.Nodes.Add(node);
                        this.tvCommonUse.SelectedNode.ExpandAll();
                    }
                    else
                    {
                        this.tvCommonUse.Nodes.Add(node);
                        node.ExpandAll();
                    }
                    // Selecting the new node raises AfterSelect, which loads its content and code
                    // into the boxes.
                    this.tvCommonUse.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// The parent ID comes from any current selection, but where the tree node is placed
        /// depends on the right-click flag, so the two can differ when a node was selected by a
        /// left click.
        /// </summary>
        private void tsmiCUAddSubNode_Click(object sender, EventArgs e)
        {
            frmInput frm = new frmInput("添加 - 通用信息", "");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                CommonInfo common = new CommonInfo(m_DBLocalfile);
                if (this.tvCommonUse.SelectedNode != null)
                {
                    CommonInfo parentNode = this.tvCommonUse.SelectedNode.Tag as CommonInfo;
                    if (parentNode != null)
                    {
                        common.ParentNodeID = parentNode.NodeID;
                    }
                }
                common.NodeText = frm.ReturnText;
                if (common.Save())
                {
                    TreeNode node = new TreeNode(common.NodeText);
                    node.Tag = common;
                    if (IsSelectedNode)
                    {
                        this.tvCommonUse.SelectedNode.Nodes.Add(node);
                        this.tvCommonUse.SelectedNode.ExpandAll();
                    }
                    else
                    {
                        this.tvCommonUse.Nodes.Add(node);
                        node.ExpandAll();
                    }
                    this.tvCommonUse.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// The row is deleted first and the tree node is removed only on success; removing a
        /// TreeNode also removes its whole subtree from the view.
        /// </summary>
        private void tsmiCUDeleteNode_Click(object sender, EventArgs e)
        {
            if (this.tvCommonUse.SelectedNode == null) return;
            CommonInfo common = this.tvCommonUse.SelectedNode.Tag as CommonInfo;
            if (common.Delete())
            {
                if (this.tvCommonUse.SelectedNode.Parent == null)
                {
                    this.tvCommonUse.Nodes.Remove(this.tvCommonUse.SelectedNode);
                    // Nothing is right-clicked after a delete, so the menu next opens with only
                    // add enabled.
                    IsSelectedNode = false;
                }
                else
                {
                    this.tvCommonUse.SelectedNode.Parent.Nodes.Remove(this.tvCommonUse.SelectedNode);
                    IsSelectedNode = false;
                }
            }
        }
        #endregion
        #endregion

        #region 系统库树

        #region 树加载
        /// <summary>
        /// Builds the system tree the same way as the common tree: a parent must be read before its
        /// children, and rows with no loaded parent become roots.
        /// </summary>
        public void LoadSystemTree()
        {
            this.tvSystem.Nodes.Clear();
            DataTable table = m_DBLocalfile.Query("Select * from LocalSystemInfo");
            foreach (DataRow row in table.Rows)
            {
                SystemInfo system = new SystemInfo(m_DBLocalfile, row);
                TreeNode node = new TreeNode(system.NodeText);
                node.Tag = system;
                TreeNode parentNode = listSystemNode.Find(n => ((n.Tag as SystemInfo).NodeID == system.ParentNodeID));
                if (parentNode != null)
                {
                    parentNode.Nodes.Add(node);
                }
                else
                {
                    this.tvSystem.Nodes.Add(node);
                }
                listSystemNode.Add(node);
            }
            this.tvSystem.ExpandAll();
        }
        #endregion

        #region 鼠标按下事件
        /// <summary>
        /// Right-click selection for the system tree; it writes the same IsSelectedNode flag that
        /// the common tree uses.
        /// </summary>
        private void tvSystem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = this.tvSystem.GetNodeAt(this.tvSystem.PointToClient(Cursor.Position));
                if (node == null)
                {
                    this.IsSelectedNode = false;
                    this.tvSystem.SelectedNode = null;
                }
                else
                {
                    this.IsSelectedNode = true;
                    this.tvSystem.SelectedNode = node;
                    this.txtSystem.Text = (node.Tag as SystemInfo).NodeContent;
                }
            }
        }
        #endregion

        #region 菜单状态控制
        /// <summary>
        /// Same enabling rule as the common-use menu: add only with no target node, add-child and
        /// delete only with one.
        /// </summary>
        private void contextMenuSystem_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tsmiAddNode.Enabled = !IsSelectedNode;
            tsmiAddSubNode.Enabled = IsSelectedNode;
            tsmiDeleteNode.Enabled = IsSelectedNode;
        }
        #endregion

        #region 节点选择事件
        /// <summary>
        /// Fills the system code and content boxes that Save writes back for index 2; nodes whose
        /// Tag is not a SystemInfo are ignored.
        /// </summary>
        private void tvSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SystemInfo info = e.Node.Tag as SystemInfo;
            if (info == null) return;
            this.txtSystem.Text = info.NodeContent;
            this.txtSystemCode.Text = info.NodeCode;
        }
        #endregion
        #region 系统树菜单事件
        /// <summary>
        /// Saves a new SystemInfo row, under the right-clicked node or at the root, and shows it in
        /// the tree only if the save succeeds.
        /// </summary>
        private void tsmiAddNode_Click(object sender, EventArgs e)
        {
            frmInput frm = new frmInput("添加 - 系统信息", "");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SystemInfo system = new SystemInfo(m_DBLocalfile);
                if (IsSelectedNode)
                {
                    SystemInfo parentNode = this.tvSystem.SelectedNode.Tag as SystemInfo;
                    if (parentNode != null)
                    {
                        system.ParentNodeID = parentNode.NodeID;
                    }
                }
                system.NodeText = frm.ReturnText;
                if (system.Save())
                {
                    TreeNode node = new TreeNode(system.NodeText);
                    node.Tag = system;
                    if (IsSelectedNode)
                    {
                        this.tvSystem.SelectedNode.Nodes.Add(node);
                        this.tvSystem.SelectedNode.ExpandAll();
                    }
                    else
                    {
                        this.tvSystem.Nodes.Add(node);
                        node.ExpandAll();
                    }
                    this.tvSystem.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Parent ID taken from any current selection, placement from the right-click flag, as in
        /// the common-use add-child handler.
        /// </summary>
        private void tsmiAddSubNode_Click(object sender, EventArgs e)
        {
            frmInput frm = new frmInput("添加 - 系统信息", "");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SystemInfo system = new SystemInfo(m_DBLocalfile);
                if (this.tvSystem.SelectedNode != null)
                {
                    SystemInfo parentNode = this.tvSystem.SelectedNode.Tag as SystemInfo;
                    if (parentNode != null)
                    {
                        system.ParentNodeID = parentNode.NodeID;
                    }
                }
                system.NodeText = frm.ReturnText;
                if (system.Save())
                {
                    TreeNode node = new TreeNode(system.NodeText);
                    node.Tag = system;
                    if (IsSelectedNode)
                    {
                        this.tvSystem.SelectedNode.Nodes.Add(node);
                        this.tvSystem.SelectedNode.ExpandAll();
                    }
                    else
                    {
                        this.tvSystem.Nodes.Add(node);
                        node.ExpandAll();
                    }
                    this.tvSystem.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Deletes the selected system row, then removes its node and subtree from the tree and
        /// clears the right-click flag.
        /// </summary>
        private void tsmiDeleteNode_Click(object sender, EventArgs e)
        {
            if (this.tvSystem.SelectedNode == null) return;
            SystemInfo system = this.tvSystem.SelectedNode.Tag as SystemInfo;
            if (system.Delete())
            {
                if (this.tvSystem.SelectedNode.Parent == null)
                {
                    this.tvSystem.Nodes.Remove(this.tvSystem.SelectedNode);
                    IsSelectedNode = false;
                }
                else
                {
                    this.tvSystem.SelectedNode.Parent.Nodes.Remove(this.tvSystem.SelectedNode);
                    IsSelectedNode = false;
                }
            }
        }
        #endregion
        #endregion

    }
}
