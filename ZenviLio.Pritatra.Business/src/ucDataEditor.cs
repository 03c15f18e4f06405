/*
 * Shows a catalogue tree of spreadsheet templates, user tables, user folders and checkout nodes,
 * and loads the selected node into one shared spread grid for editing. Templates and the group
 * directory come from the library database, user tables, folders and checkout rows from the data
 * database, and examples from the local database. A node's ImageIndex serves as its kind, and
 * AfterSelect, the context menu, drag-drop and the toolbar all branch on it. The creation methods
 * build a UserTableInfo from a template, fill numbers and engineer info into the spread, compress
 * and save it, then add the node to the tree and to the flat node list of the view shown.
 * LoadDBLibraryList starts the load through the library combo, and LoadExcelControl must have
 * created the grid before any selection or creation code runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using System.Linq;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.OleDb;
using System.Threading;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 数据编辑器，主要功能用来编辑表格
    /// </summary>
    public partial class ucDataEditor : UserControl
    {
        /// <summary>
        /// Settings passed to the constructor. AfterSelect reads EngineAutoSave from this field to
        /// set the autosave interval. The public SystemSet property is a separate value that the
        /// constructor does not set.
        /// </summary>
        private LocalSystemSet m_SystemSet = null;
        /// <summary>
        /// Flat list of every node in the standard tree: templates, user tables, folders and the
        /// checkout root. Lookups by Name, Text or Tag search this list rather than walking
        /// tvCatalogue, so every node added to the tree is also added here. LoadTempletTree
        /// replaces the list.
        /// </summary>
        List<TreeNode> listTempletTreeNode = new List<TreeNode>();
        /// <summary>
        /// Current library ID. timerSystem_Tick sets it from the combo's Values, and
        /// LoadDBLibraryList clears it. It is compared with "15" and "11" to choose the numbering
        /// cells and whether the group-directory toggle is shown.
        /// </summary>
        private string m_LibraryID = string.Empty;
        /// <summary>
        /// Backing field of the EngineerInfo property.
        /// </summary>
        private EngineerInfo m_Engineering = null;
        private TreeNode m_SelectedTreeNode = null;
        /// <summary>
        /// The one grid shared by every node. LoadExcelControl creates it, and the batch creators
        /// load templates into it and save from it.
        /// </summary>
        private ucExcelGrid m_ExcelGrid = null;
        /// <summary>
        /// Image index of the node CopyTable stored. PasteTable runs only while this is not 0.
        /// </summary>
        private int TableImageIndex = 0;
        /// <summary>
        /// Node waiting to be expanded by timerExpand. The tick clears it.
        /// </summary>
        private TreeNode m_ExpandTempletNode;
        /// <summary>
        /// True only while the menu's expand or collapse runs, so the Before handlers do not cancel
        /// that change.
        /// </summary>
        private bool bIsManual = false;
        /// <summary>
        /// Flat list of the copied nodes in the tvMyTable mirror tree. SearchUserTable clears and
        /// rebuilds it.
        /// </summary>
        List<TreeNode> listMyTreeNode = new List<TreeNode>();
        /// <summary>
        /// User table rows from GetAllUserTable. LoadTempletTree reloads it for the standard view
        /// and GetGDGroupFileDirectory for the group view, so it holds the rows of whichever tree
        /// was built last.
        /// </summary>
        List<UserTableInfo> m_ListAllUserTable;
        /// <summary>
        /// The library database supplies templates and the group directory. The data database
        /// supplies user tables, folders and checkout rows. The local database supplies examples.
        /// </summary>
        private IDataBase m_IDBLibrfile, m_IDBDatafile, m_IDBLocalfile;
        /// <summary>
        /// Holds the saved report-check sheet. It is built once, either on a worker thread or on
        /// the UI thread, and reused afterwards. It is volatile so the UI thread sees the value the
        /// worker wrote.
        /// </summary>
        private volatile MemoryStream m_ReportCheckMemoryStream = null;
        /// <summary>
        /// Set by a click inside a node's label and used up by the next BeforeExpand or
        /// BeforeCollapse.
        /// </summary>
        private bool tmpBool = false;
        /// <summary>
        /// Browser for the welcome page. It shares panelExcelGrid with the grid and is hidden on
        /// the first node selection.
        /// </summary>
        private WebBrowser m_WebBrowser = new WebBrowser();
        /// <summary>
        /// Created on first use by the summary button or by deleting an image-6 node, then reused.
        /// </summary>
        private Summary m_Summary = null;
        /// <summary>
        /// Root of the group directory tree. It is kept so timerSystem_Tick can put it back into
        /// the tree without rebuilding it.
        /// </summary>
        private TreeNode m_GDGroupFileRootTreeNode = null;
        /// <summary>
        /// Flat list of the group view's nodes, the counterpart of listTempletTreeNode.
        /// </summary>
        List<TreeNode> listGDGroupFileTreeNode = new List<TreeNode>();
        /// <summary>
        /// Source of the next paste. The pasted table takes this object's TableObject and Stream
        /// references.
        /// </summary>
        private UserTableInfo copyTableInfo;

        /// <summary>
        /// Raised for each row while LoadTempletTree runs and for each item of a batch creation of
        /// more than one table.
        /// </summary>
        public event EventHandler<ProgressEventArgs> Progressing;
        public event EventHandler<SummaryEventArgs> Summary;
        /// <summary>
        /// Raised on each combo change, before the tree reload is scheduled, with the short name
        /// and ID of the chosen library.
        /// </summary>
        public event EventHandler<LibraryChangedEventArgs> LibraryChanged;

        /// <summary>
        /// Stores the three databases and the settings and prepares the tree for owner drawing and
        /// drag-drop. The grid is not created here, so LoadExcelControl has to run before any code
        /// that uses ExcelGrid.
        /// </summary>
        public ucDataEditor(IDataBase IDBDatafile, IDataBase IDBLibfile, IDataBase IDBLocalfile, 
            EngineerInfo Engineering, MainPro mainPro, LocalSystemSet SystemSet)
        {
            InitializeComponent();
            // Fixes the control's size after the designer layout has been applied.
            this.Size = new System.Drawing.Size(769,446);
            m_IDBDatafile = IDBDatafile;
            m_IDBLibrfile = IDBLibfile;
            m_IDBLocalfile = IDBLocalfile;
            // Keeps the selected node highlighted while focus is in the grid.
            tvCatalogue.HideSelection = false;
            // With OwnerDrawText, the DrawNode handler below sets DrawDefault, so the system still
            // draws each node.
            tvCatalogue.DrawMode = TreeViewDrawMode.OwnerDrawText;
            tvCatalogue.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TvCatalogue_DrawNode);
            m_SystemSet = SystemSet;
            // Goes through the property, which only stores the value in m_Engineering.
            this.EngineerInfo = Engineering;
            // Gives the tree pane a width of 200 pixels.
            this.splitContainerData.SplitterDistance = 200;

            // AllowDrop and the three handlers below together let user tables and folders be moved
            // by dragging.
            tvCatalogue.AllowDrop = true;
            tvCatalogue.ItemDrag += new ItemDragEventHandler(TvCatalogue_ItemDrag);
            tvCatalogue.DragEnter += new DragEventHandler(TvCatalogue_DragEnter);
            tvCatalogue.DragDrop += new DragEventHandler(TvCatalogue_DragDrop);
            // The button text names the view to switch to. Starting at GroupDirectory means the
            // standard tree is shown first.
            this.tsbGDDirectory.Text = Function.GroupDirectory;
        }

        /// <summary>
        /// Docks the browser over the grid panel and navigates to mainPro.welcome.
        /// DocumentCompleted then decides whether the browser stays visible.
        /// </summary>
        public void ShowWelcomePage(MainPro mainPro)
        {
            m_WebBrowser.Dock = DockStyle.Fill;
            // The handler is detached first so repeated calls do not add it twice.
            m_WebBrowser.DocumentCompleted -= WebBrowser_DocumentCompleted;
            m_WebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompleted);
            // The browser shares this panel with the grid, and AfterSelect hides it once a node is
            // chosen.
            this.panelExcelGrid.Controls.Add(m_WebBrowser);
            m_WebBrowser.Navigate(mainPro.welcome);
        }

        void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Reads the URL and title of the document that finished loading.
            string url = m_WebBrowser.Document.Url.ToString();
            string title = m_WebBrowser.Document.Title;
            // Error pages load from res: URLs, and a cancelled navigation has this title; in both
            // cases the browser is hidden so the grid area shows instead.
            if (url.StartsWith("res:") || title == "导航已取消")
            {
                m_WebBrowser.Visible = false;
            }
        }

        /// <summary>
        /// Subscribes this control to the grid's CreateTableNO event. The handler is removed first,
        /// so a grid set more than once gets one subscription.
        /// </summary>
        void CreateTableNO()
        {
            ExcelGrid.CreateTableNO -= ExcelGrid_CreateTableNO;
            ExcelGrid.CreateTableNO += ExcelGrid_CreateTableNO;
        }

        /// <summary>
        /// Shows the two buttons only for matching table numbers. Any other number hides both.
        /// </summary>
        void ExcelGrid_CreateTableNO(object sender, EventArgs e)
        {
            this.tsbBuildSubsideWatchRecord.Visible = this.ExcelGrid.TableNO == "GD-C4-6320";
            this.tsbCountScope.Visible = this.ExcelGrid.TableNO == "GD-C1-335" || this.ExcelGrid.TableNO == "GD-C1-334";
        }

        /// <summary>
        /// Lets the system draw each node as usual, even though the draw mode is owner-drawn text.
        /// </summary>
        private void TvCatalogue_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {   
            e.DrawDefault = true;
        }  

        /// <summary>
        /// Returns the node list of the view shown. The group list is used only when the toggle is
        /// visible and has switched away from the standard view.
        /// </summary>
        public List<TreeNode> ListTreeNode
        {
            get
            {
                // The toggle is visible only for library "15", so every other library always uses
                // the standard list.
                if (this.tsbGDDirectory.Visible)
                {
                    if (this.tsbGDDirectory.Text == Function.GroupDirectory)
                    {
                        return listTempletTreeNode;
                    }
                    else
                    {
                        return listGDGroupFileTreeNode;
                    }
                }
                else
                {
                    return listTempletTreeNode;
                }
            }
        }

        public List<TreeNode> ListGDGroupFileTreeNode
        {
            // Used by the code paths that add nodes to the group view, so that the tree exists
            // before nodes are added to it.
            get
            {
                // The group tree is built lazily on first use. It is rebuilt while the list is
                // empty, including right after a build that produced nothing.
                if (listGDGroupFileTreeNode.Count == 0) this.GetGDGroupFileDirectory();
                return listGDGroupFileTreeNode;
            }
        }

        public ucExcelGrid ExcelGrid
        {
            // The setter is private, and only LoadExcelControl assigns the grid.
            get { return m_ExcelGrid; }
            private set 
            { 
                m_ExcelGrid = value;
                // Setting the grid rewires the table-number handler, so toolbar visibility follows
                // whichever grid is current.
                this.CreateTableNO();
            }
        }

        /// <summary>
        /// 获取或设置表格编号
        /// </summary>
        public string Number
        {
            // Each creation method sets this to the number it used, so after a batch it holds the
            // last number. tsbCheckoutTable_Click reads it from the sheet when it is empty.
            get;
            set;
        }

        public EngineerInfo EngineerInfo
        {
            // Supplies EngineerID, the library list, the AutoNumber and AutoReportCheckTable
            // flags, and the info items written into cells.
            get { return m_Engineering; }
            set { m_Engineering = value; }
        }

        public LocalSystemSet SystemSet
        {
            // Set from outside and passed on to the grid and to forms. Its SaveAsETCDefaultPath is
            // used as the start folder for file dialogs.
            get;
            set;
        }

        public UserRightType UserRight
        {
            // Checked by ExportTable_Click through IsRightFull and passed to the forms this
            // control opens.
            get;
            set;
        }

        public void CreateNewTable()
        {
            // Same path as the context menu's new-table item, with null sender and args.
            NewTable_Click(null, null);
        }

        /// <summary>
        /// 新建下级表格
        /// </summary>
        void NewTable_Click(object sender, EventArgs e)
        {
            // A node must be selected when this runs.
            TreeNode tempNode = null;
            // Only template, checkout template and user template nodes can take a new child table.
            // Other selections return without doing anything.
            if (this.tvCatalogue.SelectedNode.ImageIndex == 2)
            {
                tempNode = this.tvCatalogue.SelectedNode;
            }
            else if (this.tvCatalogue.SelectedNode.ImageIndex == 14)
            {
                tempNode = this.tvCatalogue.SelectedNode;
            }
            else if (this.tvCatalogue.SelectedNode.ImageIndex == 20)
            {
                tempNode = this.tvCatalogue.SelectedNode;
            }
            if (tempNode == null) return;
            NewTableEventArgs ne = new NewTableEventArgs();
            // The suggested name is derived from the selected node and its text.
            ne.TableText = Function.GetNewTableName2(tempNode, tempNode.Text);
            // The suggested number is one past the selected node's current child count, so with 4
            // children it is "005".
            ne.Number = (tempNode.Nodes.Count + 1).ToString("d3");
            // IsExample is not set here, so the request takes the non-example branch of
            // CreateNewTable.
            this.CreateNewTable(sender, ne);
        }

        /// <summary>
        /// Creates new tables from a request: from an example, or through a dialog chosen by the
        /// image index of the selected node (2, 14 or 20). In the non-example branch any other
        /// index does nothing.
        /// </summary>
        public void CreateNewTable(object sender, NewTableEventArgs e)
        {
            // Example tables are created under a template node. If a user table is selected, its
            // parent is used instead. Checkout-kind nodes, image 14 and 16, give the new node
            // image 16; all others give 4.
            if (e.IsExample)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    TreeNode tempNode = null;
                    // Image 2, 14 or 20 means a template is selected. Image 4 or 16 means a table
                    // is selected, and its parent is used.
                    int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
                    int UserType = 4;
                    if (imageIndex == 14 || imageIndex == 2 || imageIndex == 20)
                    {
                        tempNode = this.tvCatalogue.SelectedNode;
                    }
                    else if (imageIndex == 4 || imageIndex == 16)
                    {
                        tempNode = this.tvCatalogue.SelectedNode.Parent;
                    }
                    if (imageIndex == 16 || imageIndex == 14)
                    {
                        UserType = 16;
                    }
                    // The return inside try still runs finally, so the cursor is always restored.
                    if (tempNode == null) return;
                    // CreateNewTableExample adds the node under tempNode and to the standard list.
                    // Selecting it then runs AfterSelect, which opens the table.
                    TreeNode userNormalNode = this.CreateNewTableExample(tempNode, e, UserType);
                    if (userNormalNode != null)
                    {
                        this.tvCatalogue.SelectedNode = userNormalNode;
                    }
                    // Raised even when creation returned null and nothing was selected.
                    ShowUserTable?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // Errors go only to the console, and the user sees no message.
                    Console.Write(ex.Message + ex.StackTrace);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Non-example requests: the kind of the selected node decides which dialog opens
                // and how the tables are built.
                int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
                if (imageIndex == 2)
                {
                    // The dialog receives the request args, so it can start from the suggested
                    // name and number.
                    frmNewTable form = new frmNewTable("新建表格", e);
                    form.TempletText = this.tvCatalogue.SelectedNode.Text;
                    // Cancelling returns before anything is created.
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The template node is captured here, before the selection moves to a new
                        // table.
                        TreeNode tempNode = this.tvCatalogue.SelectedNode;
                        // The starting number comes from the event args and rises by one per
                        // created table, formatted to three digits. Starting at "004" with two
                        // names gives "004" and "005".
                        int number = Convert.ToInt32(e.Number);

                        // AfterSelect is detached while nodes are created and selected, so
                        // selecting the new node does not reload the grid that was just filled. It
                        // is reattached at the end, and on an early return or an exception in
                        // finally.
                        tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);

                        TreeNode userNormalNode = null;
                        // The array matches the name count. A blank name leaves a null slot, which
                        // is left out when the nodes are added.
                        TreeNode[] nodes = new TreeNode[form.TableNames.Length];
                        // The appendix test is done once for the whole batch, so every item skips
                        // or keeps auto numbering the same way.
                        bool isAddendum = Function.IsAddendumNode(tempNode);//判断是否是"附录中的表格"
                        for (int i = 0; i < form.TableNames.Length; i++)
                        {
                            if (form.TableNames[i].Trim() == string.Empty) continue;
                            // The node is made here and passed by ref, and nodes[i] is filled
                            // before the call.
                            userNormalNode = new TreeNode();
                            userNormalNode.Text = form.TableNames[i].Trim();
                            userNormalNode.ImageIndex = 4;
                            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
                            nodes[i] = userNormalNode;

                            // Index and count let the batch method mark only the last item as the
                            // grid's open table.
                            this.CreateNewTableNormalBatch(i, form.TableNames.Length, tempNode, ref userNormalNode,
                                form.TableNames[i], number.ToString("d3"), isAddendum);

                            number++;

                            // Progress is reported only for batches of more than one name, and
                            // IsFinished is true on the last item.
                            if (form.TableNames.Length > 1)
                                Progressing?.Invoke(this, new ProgressEventArgs()
                                {
                                    CurrentValue = i + 1,
                                    TotalValue = form.TableNames.Length,
                                    IsFinished = form.TableNames.Length == (i + 1)
                                });
                        }
                        // All new nodes are added in one AddRange after the loop. FindAll drops
                        // the null slots left by blank names.
                        tempNode.Nodes.AddRange(Array.FindAll(nodes, n => n != null));
                        // Reached when every name was blank, so nothing is selected.
                        if (userNormalNode == null) return;
                        // AfterSelect is detached, so this moves only the highlight. The grid
                        // still holds what the last item's ApplyBindInfo loaded.
                        this.tvCatalogue.SelectedNode = userNormalNode;

                        // Because AfterSelect did not run, the setup it would have done is done
                        // here: every sheet is set to Normal mode, the grid gets the node's image
                        // index, and the toolbar follows it.
                        foreach (FarPoint.Win.Spread.SheetView sheet in this.ExcelGrid.fpSpread.Sheets)
                        {
                            sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                        }
                        this.ExcelGrid.ImageIndex = userNormalNode.ImageIndex;
                        this.JudgeEnabledVisible(this.ExcelGrid.ImageIndex,
                            this.tsbSummary, this.tsbCheckoutTable, this.tsbOriginalRecord, this.tsbJudge,
                            this.tsbInputFile, this.tsbSave2Example, this.tsbExportTable, this.tssRowColumn,
                            this.tsbAddRow, this.tsbDeleteRow, this.tsbAddColumn, this.tsbDeleteColumn);

                        // Reattached before the table number is read, so selections from here on
                        // reload the grid again.
                        tvCatalogue.AfterSelect += new TreeViewEventHandler(tvCatalogue_AfterSelect);

                        // The table number cell is read back from the active sheet with a prefix
                        // that depends on the library, so toolbar state can follow the table
                        // number.
                        if (m_LibraryID == "15")
                        {
                            this.ExcelGrid.TableNO = Function.GetTableNOCellText(this.ExcelGrid.fpSpread.ActiveSheet, "GD-");
                        }
                        else if (m_LibraryID == "11")
                        {
                            this.ExcelGrid.TableNO = Function.GetTableNOCellText(this.ExcelGrid.fpSpread.ActiveSheet, "GDAQ");
                        }
                        // The button is shown only for this table number. It was not hidden
                        // beforehand, because AfterSelect was skipped.
                        if (this.ExcelGrid.TableNO == "GDAQ2030301")
                        {
                            this.tsbGDAQ2030301Judge.Visible = true;
                        }
                        // Expansion is deferred to timerExpand's next tick. The node is expanded
                        // after this handler has returned rather than while the tree is being
                        // changed.
                        if (!tempNode.IsExpanded)
                        {
                            this.m_ExpandTempletNode = tempNode;
                            // An interval of 1 ms means the expansion happens on the next message
                            // loop pass.
                            timerExpand.Interval = 1;
                            timerExpand.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // As in the other branches, the exception is only written to the console.
                        Console.Write(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        // Removing a delegate that is not attached does nothing. Removing then
                        // adding leaves exactly one subscription, whether or not the try block
                        // already reattached it.
                        tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);
                        tvCatalogue.AfterSelect += new TreeViewEventHandler(tvCatalogue_AfterSelect);
                    }
                }
                else if (imageIndex == 14)//新建报验表
                {
                    // The dialog is given the checkout template's current child count and the tree
                    // view.
                    this.tvCatalogue.SelectedNode.Expand();
                    frmNewCheckoutTable form = new frmNewCheckoutTable(m_IDBLocalfile, this.tvCatalogue.SelectedNode.Nodes.Count);
                    form.TempletTreeView = this.tvCatalogue;
                    // AutoReportCheckTable decides whether each new checkout table also gets a
                    // report-check sheet.
                    if (this.EngineerInfo.EngineerSet.AutoReportCheckTable)
                    {
                        // The report-check sheet is built on this thread before the dialog opens,
                        // so it is filled by the time the dialog closes.
                        if (this.m_ReportCheckMemoryStream == null)
                        {
                            this.CheckoutSheetView();
                        }
                    }
                    // The dialog is owned by the parent form. Cancelling returns before anything
                    // changes.
                    if (form.ShowDialog(this.ParentForm) != DialogResult.OK) return;

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // ReturnText holds one checkout name per table to create. The early return
                        // still passes through finally.
                        string[] arrCheckoutName = form.ReturnText;
                        if (arrCheckoutName == null || arrCheckoutName.Length == 0) return;
                        TreeNode tempNode = this.tvCatalogue.SelectedNode;
                        // Numbers start from the request's Number and rise by one per non-blank
                        // name.
                        int number = Convert.ToInt32(e.Number);

                        tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);

                        TreeNode userNormalNode = null;
                        TreeNode[] nodes = new TreeNode[arrCheckoutName.Length];
                        for (int i = 0; i < arrCheckoutName.Length; i++)
                        {
                            if (arrCheckoutName[i].Trim() == string.Empty) continue;
                            userNormalNode = new TreeNode();
                            // Only the blank test trims the name. The node text keeps the name as
                            // entered.
                            userNormalNode.Text = arrCheckoutName[i];
                            userNormalNode.ImageIndex = 16;
                            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
                            nodes[i] = userNormalNode;

                            // The flag is passed on so the batch method adds the report-check
                            // sheet.
                            CreateNewTableCheckoutBatch(i, arrCheckoutName.Length, tempNode, ref userNormalNode,
                                arrCheckoutName[i], number.ToString("d3"), this.EngineerInfo.EngineerSet.AutoReportCheckTable);

                            number++;

                            if (arrCheckoutName.Length > 1)
                                Progressing?.Invoke(this, new ProgressEventArgs()
                                {
                                    CurrentValue = i + 1,
                                    TotalValue = arrCheckoutName.Length,
                                    IsFinished = arrCheckoutName.Length == (i + 1)
                                });
                        }

                        // As in the normal branch, all nodes are added at once and blank-name
                        // slots are skipped.
                        tempNode.Nodes.AddRange(Array.FindAll(nodes, n => n != null));
                        if (userNormalNode == null) return;

                        this.tvCatalogue.SelectedNode = userNormalNode;

                        foreach (FarPoint.Win.Spread.SheetView sheet in this.ExcelGrid.fpSpread.Sheets)
                        {
                            sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                        }
                        this.ExcelGrid.ImageIndex = userNormalNode.ImageIndex;
                        this.JudgeEnabledVisible(this.ExcelGrid.ImageIndex,
                            this.tsbSummary, this.tsbCheckoutTable, this.tsbOriginalRecord, this.tsbJudge,
                            this.tsbInputFile, this.tsbSave2Example, this.tsbExportTable, this.tssRowColumn,
                            this.tsbAddRow, this.tsbDeleteRow, this.tsbAddColumn, this.tsbDeleteColumn);

                        // Reattached before the expansion is scheduled, as in the normal branch.
                        tvCatalogue.AfterSelect += new TreeViewEventHandler(tvCatalogue_AfterSelect);

                        if (!tempNode.IsExpanded)
                        {
                            this.m_ExpandTempletNode = tempNode;
                            timerExpand.Interval = 1;
                            timerExpand.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);
                        tvCatalogue.AfterSelect += new TreeViewEventHandler(tvCatalogue_AfterSelect);
                    }                    
                }
                else if (imageIndex == 20)//新建用户模板表格
                {
                    // User-template branch. AfterSelect stays attached here, so selecting the last
                    // new table at the end opens it in the grid.
                    frmNewTable form = new frmNewTable("新建表格", e);
                    form.TempletText = this.tvCatalogue.SelectedNode.Text;
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        TreeNode tempNode = this.tvCatalogue.SelectedNode;
                        // The first table takes the request's number, the next one that plus one,
                        // and so on.
                        int number = Convert.ToInt32(e.Number);
                        TreeNode userNormalNode = null;
                        // User-template tables are created one per non-blank name, each with the
                        // next three-digit number. Only the last one created is selected.
                        foreach (string textValue in form.TableNames)
                        {
                            if (textValue.Trim() == string.Empty) continue;
                            // A null return, when the user template has no table, shows a message
                            // and the loop goes on to the next name.
                            userNormalNode = CreateNewTableUser(tempNode, textValue, number.ToString("d3"));
                            number++;
                        }
                        if (userNormalNode != null) this.tvCatalogue.SelectedNode = userNormalNode;
                        // Raised after the loop even when no table was created.
                        ShowUserTable?.Invoke(this, EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message + ex.StackTrace);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one table of a batch through the shared grid: the template is loaded with number
        /// and engineer info, the spread is saved and compressed, and the record is stored. The
        /// caller adds the node to the tree.
        /// </summary>
        public void CreateNewTableNormalBatch(int Index, int Count, TreeNode TempletNode, ref TreeNode UserNormalNode,
            string TableText, string Number, bool IsAddendum)
        {
            // The template node's Tag must be a TempletTable that holds a table.
            TempletTable templet = TempletNode.Tag as TempletTable;
            if (templet == null || templet.TableObject == null)
            {
                MessageBox.Show(this, "模板没有表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Clearing the ref tells the caller this name produced no table.
                UserNormalNode = null; return;
            }
            // Kept in Number so later actions such as the checkout button can read it.
            this.Number = Number;
            // A local alias of the caller's node, so text, icon and tag are set on that same node.
            TreeNode userNormalNode = UserNormalNode;
            userNormalNode.Text = TableText;
            userNormalNode.ImageIndex = 4;
            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
            // The new record is bound to the data database, which Save writes to.
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            // ParentNodeID equals the template's ID, which LoadTempletTree uses to hang the table
            // under that template.
            userTableInfo.ParentNodeID = templet.TempletTableID;
            userTableInfo.LibraryID = templet.LibraryID;
            userTableInfo.TempletTableID = templet.TempletTableID;
            userTableInfo.TableText = TableText;
            // The sort position is computed from the library and template before the record is
            // saved.
            userTableInfo.SortID = userTableInfo.NewSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            userTableInfo.ImageIndex = 4;
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;
            // 0 stores the table in the standard view and 1 in the group view, following the
            // toggle text.
            userTableInfo.IsGroupDirectory = this.tsbGDDirectory.Text == Function.GroupDirectory ? 0 : 1;
            // ApplyBindInfo loads the template into the shared grid. The spread is then saved to a
            // stream, so every batch item is built from the grid's current content.
            this.ExcelGrid.ApplyBindInfo(templet, Number, this.EngineerInfo, IsAddendum);
            // The first sheet is made active before saving, so the stored table opens on it.
            if (this.ExcelGrid.fpSpread.ActiveSheetIndex != 0) this.ExcelGrid.fpSpread.ActiveSheetIndex = 0;
            MemoryStream memory = new MemoryStream();
            // Passing false as the data-only argument saves formatting as well as values.
            this.ExcelGrid.fpSpread.Save(memory, false);
            // Rewound so Stream2ByteArray reads the whole save from the start.
            memory.Position = 0;
            // The stored table is the compressed native spread bytes, and its type is always
            // recorded as SpreadSheet.
            userTableInfo.TableObject = ZenviLio.Pritatra.Common.Function.Compress(ZenviLio.Pritatra.Common.Function.Stream2ByteArray(memory));
            // The tag is set before Save, so the node carries the record whatever Save returns.
            userNormalNode.Tag = userTableInfo;
            memory.Close();

            // Only the last table of a batch is left as the spread's Tag. With three names,
            // indexes 0 to 2, only index 2 becomes the table the grid treats as open.
            if (Index == Count - 1) this.ExcelGrid.fpSpread.Tag = userTableInfo;

            // Save reports failure by returning false.
            if (userTableInfo.Save() == false)
            {
                // On a failed save the grid is reset, but the node has already been tagged and is
                // still added to the tree by the caller, since AddRange runs after the loop.
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // On success the node joins the flat list of the view shown, so later lookups can
                // find it.
                if (this.tsbGDDirectory.Text == Function.GroupDirectory)
                {
                    listTempletTreeNode.Add(userNormalNode);
                }
                else
                {
                    listGDGroupFileTreeNode.Add(userNormalNode);
                }
            }
            
        }

        /// <summary>
        /// Checkout counterpart of CreateNewTableNormalBatch. It can also add a report-check sheet
        /// and writes the checkout name into the sheet's part cell.
        /// </summary>
        public void CreateNewTableCheckoutBatch(int Index, int Count, TreeNode TempletNode, ref TreeNode UserCheckoutNode,
            string CheckoutName, string Number, bool AutoReportCheckTable)
        {
            TempletTable templet = TempletNode.Tag as TempletTable;
            if (templet == null || templet.TableObject == null || templet.TableObject == DBNull.Value)
            {
                MessageBox.Show(this, "模板的表格内容为空，不能新建此表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Returns without touching the ref node, so the caller still adds that untagged
                // node.
                return;
            }
            this.Number = Number;

            // Alias of the caller's node. Its text is written into the first sheet further down.
            TreeNode userCheckoutNode = UserCheckoutNode;
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            userTableInfo.LibraryID = templet.LibraryID;
            userTableInfo.ParentNodeID = templet.TempletTableID;
            userTableInfo.TempletTableID = templet.TempletTableID;
            userTableInfo.TableText = CheckoutName;
            userTableInfo.SortID = userTableInfo.NewSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            // Checkout tables are stored with image index 16, the same as their tree nodes.
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;
            userTableInfo.ImageIndex = 16;
            // The view flag follows the toggle text, as in the normal batch.
            userTableInfo.IsGroupDirectory = this.tsbGDDirectory.Text == Function.GroupDirectory ? 0 : 1;
            // The report-check sheet is added only once per batch, because later items reuse the
            // same spread that already holds it; each item writes its own title and content. This
            // relies on m_ReportCheckMemoryStream having been filled before the dialog opened.
            if (AutoReportCheckTable)
            {
                // Stays null if the sheet could not be added, so no cells are written.
                SheetView sheetView = null;
                try
                {
                    // The report-check sheet is found by its name.
                    sheetView = this.ExcelGrid.fpSpread.Sheets.Find("报验表");
                    if (sheetView == null)
                    {
                        sheetView = new SheetView();
                        this.ExcelGrid.fpSpread.Sheets.Add(sheetView);
                        // The new sheet becomes active and is filled from the cached report-check
                        // stream.
                        this.ExcelGrid.fpSpread.ActiveSheet = sheetView;
                        // The shared stream is rewound before each read, because an earlier open
                        // or save leaves its position at the end.
                        m_ReportCheckMemoryStream.Position = 0;
                        this.ExcelGrid.fpSpread.ActiveSheet.Open(m_ReportCheckMemoryStream);
                    }
                }
                catch(Exception ex)
                {
                    Console.Write(ex.Message + ex.StackTrace);
                    // A sheet that could not be read is taken out again, and no cells are written.
                    this.ExcelGrid.fpSpread.Sheets.Remove(sheetView);
                    sheetView = null;
                }
                // The sheet title is the template node text with the record suffix removed, then
                // cut to the text after the first space, as GetAfterFirstCharString does. The
                // content line is the checkout name followed by that title.
                string sTitle = TempletNode.Text.Replace("检验批质量验收记录", "");
                sTitle = Function.GetAfterFirstCharString(sTitle, " ");
                string sContent = string.Format("{0} {1}", CheckoutName, sTitle);
                if (sheetView != null)
                {
                    // Each cell is found by its tag name and filled with title, content and a
                    // checked box.
                    sheetView.Cells["ReportCheckTableTitle"].Value = sTitle;
                    sheetView.Cells["ReportCheckTableContent"].Value = sContent;
                    sheetView.Cells["ReportCheckTableCheckBox"].Value = true;
                }
            }
            // The checkout path passes false, so auto numbering is never skipped here as an
            // appendix.
            ExcelGrid.ApplyBindInfo(templet, Number, this.EngineerInfo, false);
            
            // The spread is switched back to the first sheet before saving, because adding the
            // report-check sheet made that sheet active and the next lines edit Sheets[0].
            if (this.ExcelGrid.fpSpread.ActiveSheetIndex != 0) this.ExcelGrid.fpSpread.ActiveSheetIndex = 0;
            //报验表中替换检验批部位
            Function.SetCellTextByPrevCellText(this.ExcelGrid.fpSpread.Sheets[0],
                                               "检验批部位", userCheckoutNode.Text);
            // The saved bytes include every sheet, including the report-check sheet when it was
            // added.
            MemoryStream memory = new MemoryStream();
            this.ExcelGrid.fpSpread.Save(memory, false);
            memory.Position = 0;
            userTableInfo.TableObject = Function.Compress(Function.Stream2ByteArray(memory));
            // The tag is set before Save, as in the normal batch.
            userCheckoutNode.Tag = userTableInfo;
            memory.Close();

            // Only the last item of the batch is left as the grid's open table.
            if (Index == Count - 1) this.ExcelGrid.fpSpread.Tag = userTableInfo;

            // A failed save resets the grid and shows an error, and the node is still added by the
            // caller.
            if (userTableInfo.Save() == false)
            {
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // A saved node joins the flat list of the view shown.
                if (this.tsbGDDirectory.Text == Function.GroupDirectory)
                {
                    listTempletTreeNode.Add(userCheckoutNode);
                }
                else
                {
                    listGDGroupFileTreeNode.Add(userCheckoutNode);
                }
            }
            
        }

        private void timerExpand_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: it stops itself before expanding the stored node and then
            // clears it.
            timerExpand.Enabled = false;
            // Returns when no node is waiting, for example after a second tick.
            if (this.m_ExpandTempletNode == null) return;
            this.m_ExpandTempletNode.Expand();
            this.m_ExpandTempletNode = null;
        }

        /// <summary>
        /// Builds a checkout table without using the grid's visible content: the stream comes from
        /// SetTableBindInfo on the grid spread. The report-check sheet is then added in a new sheet
        /// and the stored object is replaced after the first save.
        /// </summary>
        public TreeNode CreateNewTableCheckout(TreeNode TempletNode, string CheckoutName, string Number, bool IsDataPigeonhole)
        {
            // The template must hold table content. Both null and DBNull are refused.
            TempletTable templet = TempletNode.Tag as TempletTable;
            if (templet == null || templet.TableObject == null || templet.TableObject == DBNull.Value)
            {
                MessageBox.Show(this, "模板的表格内容为空，不能新建此表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return null;
            }
            this.Number = Number;

            // The node is only added to the tree after the record has been saved.
            TreeNode userCheckoutNode = new TreeNode();
            userCheckoutNode.Text = CheckoutName;
            userCheckoutNode.ImageIndex = 16;
            userCheckoutNode.SelectedImageIndex = userCheckoutNode.ImageIndex + 1;
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            userTableInfo.LibraryID = templet.LibraryID;
            userTableInfo.ParentNodeID = templet.TempletTableID;
            userTableInfo.TempletTableID = templet.TempletTableID;
            userTableInfo.TableText = CheckoutName;
            userTableInfo.SortID = userTableInfo.NewSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;
            // If SetTableBindInfo fails it returns null, and the Stream2ByteArray call on the next
            // line then throws to the caller.
            userTableInfo.Stream = this.SetTableBindInfo(m_ExcelGrid.fpSpread, templet, Number, this.EngineerInfo, false);
            userTableInfo.TableObject = Function.Compress(Function.Stream2ByteArray(userTableInfo.Stream));
            // The image index is set after the stream, and 16 marks a checkout table.
            userTableInfo.ImageIndex = 16;
            // The caller chooses the view flag, rather than the toggle text.
            userTableInfo.IsGroupDirectory = IsDataPigeonhole ? 1 : 0;
            if (userTableInfo.Save() == false)
            {
                // On failure the grid is reset and null returned, so nothing is added to the tree.
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            else
            {
                // A saved table joins its template node first, then the flat list of its view.
                userCheckoutNode.Tag = userTableInfo;
                TempletNode.Nodes.Add(userCheckoutNode);
                // The group-directory list is used through its property, which builds that tree
                // first if it is still empty.
                if (IsDataPigeonhole)
                {
                    this.ListGDGroupFileTreeNode.Add(userCheckoutNode);
                }
                else
                {
                    listTempletTreeNode.Add(userCheckoutNode);
                }

                // The report-check sheet is built synchronously here when no earlier background
                // build has filled it.
                if (this.EngineerInfo.EngineerSet.AutoReportCheckTable)
                {
                    if (this.m_ReportCheckMemoryStream == null)
                    {
                        this.CheckoutSheetView();
                    }
                    // The form merges the table stream and the report-check stream into one with
                    // the check sheet as a new sheet.
                    fpSpreadForm f = new fpSpreadForm(UserRight);
                    userTableInfo.Stream = f.OpenStream2CheckoutStreamInNewSheet(userTableInfo.Stream,
                            this.m_ReportCheckMemoryStream, TempletNode.Text, CheckoutName, this.Number, this.EngineerInfo);
                    // The merged content is written with UpdateTableObject, a second write after
                    // the Save above.
                    userTableInfo.UpdateTableObject(Function.Compress(Function.Stream2ByteArray(userTableInfo.Stream)), TableObjectFileType.SpreadSheet);
                    // The helper form is disposed once its stream has been taken.
                    f.Dispose();
                }
                return userCheckoutNode;
            }
        }

        /// <summary>
        /// Builds one ordinary table outside any batch, used when the Find dialog asks for a new
        /// table. Returns the node, or null when the template is empty or saving fails.
        /// </summary>
        public TreeNode CreateNewTableNormal(TreeNode TempletNode, string TableText, string Number, bool IsDataPigeonhole)
        {
            TempletTable templet = TempletNode.Tag as TempletTable;
            if (templet == null || templet.TableObject == null)
            {
                MessageBox.Show(this, "模板没有表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            // The appendix test decides below whether auto numbering applies.
            bool isAddendum = Function.IsAddendumNode(TempletNode);//判断是否是"附录中的表格"
            this.Number = Number;
            TreeNode userNormalNode = new TreeNode();
            userNormalNode.Text = TableText;
            userNormalNode.ImageIndex = 4;
            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            userTableInfo.ParentNodeID = templet.TempletTableID;
            userTableInfo.LibraryID = templet.LibraryID;
            userTableInfo.TempletTableID = templet.TempletTableID;
            userTableInfo.TableText = TableText;
            userTableInfo.SortID = userTableInfo.NewSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            userTableInfo.ImageIndex = 4;
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;
            // A fresh FpSpread is used so the grid the user is viewing is not changed.
            userTableInfo.Stream = this.SetTableBindInfo(new FpSpread(), templet, Number, this.EngineerInfo, isAddendum);
            userTableInfo.TableObject = Function.Compress(Function.Stream2ByteArray(userTableInfo.Stream));
            // The view flag comes from the caller, as in CreateNewTableCheckout.
            userTableInfo.IsGroupDirectory = IsDataPigeonhole ? 1 : 0;
            if (userTableInfo.Save() == false)
            {
                // On a failed save the grid is reset, as in the other creators.
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            else
            {
                userNormalNode.Tag = userTableInfo;
                // The group-view list goes through its property, which builds that tree first if
                // it is still empty.
                if (IsDataPigeonhole)
                {
                    ListGDGroupFileTreeNode.Add(userNormalNode);
                }
                else
                {
                    listTempletTreeNode.Add(userNormalNode);
                }
                // The node joins the tree under its template only after the flat list.
                TempletNode.Nodes.Add(userNormalNode);
                return userNormalNode;
            }
        }

        /// <summary>
        /// 新建范例表格
        /// </summary>
        public TreeNode CreateNewTableExample(TreeNode TempletNode, NewTableEventArgs e, int ImageIndex)
        {
            // The example to copy travels in the request args.
            LocalExample le = e.ExampleObject;
            if (le == null || le.ExampleTableObject == null)
            {
                MessageBox.Show(this, "模板没有表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            bool isAddendum = Function.IsAddendumNode(TempletNode);//判断是否是"附录中的表格"
            // Number is set only so it can be read later.
            this.Number = e.Number;
            TreeNode userNormalNode = new TreeNode();
            userNormalNode.Text = e.TableText;
            // The node's icon comes from the caller: 16 under checkout nodes, 4 elsewhere.
            userNormalNode.ImageIndex = ImageIndex;
            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            // Parent and template IDs come from the example's template, not from TempletNode's
            // Tag.
            userTableInfo.ParentNodeID = le.ExampleTempletTableID;
            userTableInfo.LibraryID = le.LibraryID;
            userTableInfo.TempletTableID = le.ExampleTempletTableID;
            userTableInfo.TableText = e.TableText;
            // The sort position is computed before the record is saved.
            userTableInfo.SortID = userTableInfo.NewSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            userTableInfo.ImageIndex = 4;
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;
            // The example bytes are decompressed and recompressed to fill both Stream and
            // TableObject. The table keeps image index 4 in storage even when the tree node was
            // given 16.
            userTableInfo.Stream = new MemoryStream(Function.Decompress(le.ExampleTableObject as byte[]));
            userTableInfo.TableObject = Function.Compress(Function.Stream2ByteArray(userTableInfo.Stream));
            if (userTableInfo.Save() == false)
            {
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            else
            {
                userNormalNode.Tag = userTableInfo;
                TempletNode.Nodes.Add(userNormalNode);
                // Example tables are always added to the standard list.
                listTempletTreeNode.Add(userNormalNode);
                return userNormalNode;
            }
        }

        /// <summary>
        /// 从现有单元格内容，生成用户表格
        /// </summary>
        public TreeNode CreateNewTableUser(TreeNode TempletNode, string TableText, string Number)
        {
            // The selected node is a user template, so its Tag is a UserTableInfo and not a
            // TempletTable.
            UserTableInfo utable = TempletNode.Tag as UserTableInfo;
            if (utable == null || utable.TableObject == null)
            {
                MessageBox.Show(this, "模板没有表格.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            bool isAddendum = Function.IsAddendumNode(TempletNode);//判断是否是"附录中的表格"
            // Number is kept for later use, as in the other creators.
            this.Number = Number;
            TreeNode userNormalNode = new TreeNode();
            userNormalNode.Text = TableText;
            userNormalNode.ImageIndex = 4;
            userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
            UserTableInfo userTableInfo = new UserTableInfo(m_IDBDatafile);
            // The copy takes the user template's TempletTableID as its parent. LoadTempletTree
            // matches that value to place it under the imported template.
            userTableInfo.ParentNodeID = utable.TempletTableID;
            userTableInfo.LibraryID = utable.LibraryID;
            userTableInfo.TempletTableID = utable.TempletTableID;
            userTableInfo.TableText = TableText;
            // User-template copies take their sort order from NewUserSortID, not NewSortID like
            // the other creators.
            userTableInfo.SortID = userTableInfo.NewUserSortID(userTableInfo.LibraryID, userTableInfo.TempletTableID);
            userTableInfo.ImageIndex = 4;
            userTableInfo.TableObjectFileType = TableObjectFileType.SpreadSheet;

            // The new table shares the source's Stream object rather than a copy, as far as this
            // code shows.
            userTableInfo.Stream = utable.Stream;
            userTableInfo.TableObject = Function.Compress(Function.Stream2ByteArray(userTableInfo.Stream));

            if (userTableInfo.Save() == false)
            {
                this.ExcelGrid.fpSpread.Reset();
                MessageBox.Show(this, "新建表格时发生错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            else
            {
                userNormalNode.Tag = userTableInfo;
                // The node is added to the tree and the standard list only after a successful
                // save.
                TempletNode.Nodes.Add(userNormalNode);
                listTempletTreeNode.Add(userNormalNode);
                return userNormalNode;
            }
        }

        /// <summary>
        /// Returns the bound spread saved as a rewound stream, or null after logging any failure.
        /// The templet bytes are decompressed first when IsCompress is set, and loaded as an Excel
        /// file when the type is not SpreadSheet.
        /// </summary>
        public MemoryStream SetTableBindInfo(FpSpread spread, TempletTable templet, string Number, EngineerInfo EnginInfo, bool IsAddendum)
        {
            // Used by the non-batch creators with a spread of the caller's choice, and handed to
            // Summary as a delegate.
            try
            {
                MemoryStream stream = null;
                // IsCompress on the template says whether TableObject holds compressed bytes.
                if (templet.IsCompress)
                {
                    stream = new MemoryStream(Function.Decompress(templet.TableObject as byte[]));
                }
                else
                {
                    stream = new MemoryStream(templet.TableObject as byte[]);
                }
                if (stream.Position != 0) stream.Position = 0;
                if (templet.TableObjectFileType == TableObjectFileType.SpreadSheet)
                {
                    // Native spread bytes are opened with Open, and any other file type is opened
                    // as Excel with no flags set.
                    spread.Open(stream);
                }
                else
                {
                    spread.OpenExcel(stream, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
                }
                // Auto numbering is skipped for appendix tables and applies only to the two
                // libraries that have number cells.
                if (EnginInfo.EngineerSet.AutoNumber && !IsAddendum)
                {
                    if (templet.LibraryID == "15" || templet.LibraryID == "11")
                        this.SetBindNumber(spread.Sheets, Number, templet.LibraryID);
                }
                // Engineer info is always written, unlike the number.
                this.SetBindEngineerInfo(spread.Sheets, EnginInfo);
                MemoryStream saveStream = new MemoryStream();
                // Saved with formatting included and rewound, so callers can read it from the
                // start.
                spread.Save(saveStream, false);
                saveStream.Position = 0;
                return saveStream;
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into null, which callers then pass to
                // Stream2ByteArray.
                ZenviLio.Pritatra.Common.Log.GetInstance().Error(ex);
                return null;
            }
        }


        /// <summary>
        /// For one library the whole three-digit number goes into one tagged cell. For the other,
        /// each digit goes into its own cell, so "012" becomes "0", "1" and "2". Substring needs at
        /// least three characters there, which the "d3" formatting of callers ensures for
        /// non-negative numbers.
        /// </summary>
        public void SetBindNumber(SheetViewCollection sheets, string Number, string LibraryID)
        {
            // Every sheet is visited, and a sheet without the tagged cell is skipped for that
            // cell.
            Cell cell;
            foreach (SheetView sheet in sheets)
            {
                if (LibraryID == "11")
                {
                    // The whole number goes into one tagged cell, so "012" is written as "012".
                    cell = sheet.Cells["2,Number-GDAQ"];
                    if (cell != null)
                    {
                        cell.Text = Number;
                        cell.BackColor = System.Drawing.Color.White;
                    }
                }
                else if (LibraryID == "15")
                {
                    // The three tagged cells take the first, second and third character of the
                    // number.
                    cell = sheet.Cells["3,Number-GD-1"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(0, 1);
                        cell.BackColor = System.Drawing.Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-2"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(1, 1);
                        cell.BackColor = System.Drawing.Color.White;
                    }
                    cell = sheet.Cells["3,Number-GD-3"];
                    if (cell != null)
                    {
                        cell.Text = Number.Substring(2, 1);
                        cell.BackColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Fills engineer info into each given sheet and, for user and checkout tables, into the
        /// grid's sheets too.
        /// </summary>
        public void SetBindEngineerInfo(SheetViewCollection sheets, EngineerInfo EnginInfo)
        {
            foreach (SheetView sheet in sheets)
            {
                SetBindEngineerInfo(sheet, EnginInfo);
            }
            // For user and checkout tables the info is also written into the visible grid's
            // sheets, not only into the sheets passed in.
            if (ExcelGrid.ImageIndex == 16 || ExcelGrid.ImageIndex == 4)
            {
                foreach (SheetView sheet in m_ExcelGrid.fpSpread.Sheets)
                {
                    SetBindEngineerInfo(sheet, EnginInfo);
                }
            }
        }

        /// <summary>
        /// Every cell tagged with "1," plus the item's ClassCode gets that item's value.
        /// GetCellFromTag continues the search from the previous hit, so repeated tags are all
        /// filled until it returns null.
        /// </summary>
        public void SetBindEngineerInfo(SheetView sheet, EngineerInfo EnginInfo)
        {
            // The lookups go by cell tags, so a sheet with none of the tags stays unchanged.
            Cell cell;
            string CodeCellText = string.Empty;
            foreach (EnginnInfoItem item in EnginInfo.EnginnInfoItems)
            {
                // The tag is "1," plus the item's ClassCode, so a ClassCode "A" looks for cells
                // tagged "1,A".
                CodeCellText = "1," + item.ClassCode;
                cell = sheet.Cells[CodeCellText];
                while (cell != null)
                {
                    // Every matching cell gets the item's value and a white background.
                    cell.Text = item.ClassValue;
                    cell.BackColor = System.Drawing.Color.White;
                    cell = sheet.GetCellFromTag(cell, CodeCellText);
                }
            }
        }

        /// <summary>
        /// 获取报验表树节点
        /// </summary>
        public TreeNode GetCheckoutTreeNode()
        {
            // Holds every checkout node built so far, in read order, so children can find their
            // parents.
            List<TreeNode> listCheckoutTreeNode = new List<TreeNode>();
            // The engineer ID is quoted through SqlText before it is put into the SQL text.
            string sql = string.Format("select * from Checkout where EngineerID='{0}' order by checkoutid asc", SqlText(this.EngineerInfo.EngineerID));
            DataTable dt = this.m_IDBDatafile.Query(sql);

            //当前处理的节点
            TreeNode tvcurr;
            //上级节点
            TreeNode tvparent;
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    // A row that fails to load is skipped by the catch and leaves no node.
                    Checkout check = new Checkout(dr, this.m_IDBDatafile);
                    tvcurr = new TreeNode(check.TempletTableName);

                    // Checkout rows are read in ascending checkoutid order, so a parent is
                    // expected to be already listed when its child arrives. A child whose parent
                    // comes later is never attached.
                    tvparent = listCheckoutTreeNode.Find(tn2 => (tn2.Tag as Checkout).CheckoutID == check.ParentCheckoutID);
                    if (tvparent != null) tvparent.Nodes.Add(tvcurr);

                    listCheckoutTreeNode.Add(tvcurr);
                    tvcurr.Text = check.TempletTableName;
                    tvcurr.ImageIndex = check.ImageIndex;
                    tvcurr.SelectedImageIndex = check.ImageIndex + 1;
                    // The node Name holds the checkout's TempletTableID.
                    tvcurr.Name = check.TempletTableID;
                    tvcurr.Tag = check;
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message + ex.StackTrace);
                }
            }
            // Only the first node read is returned, as the root of the checkout tree. If no rows
            // load, the result is null.
            TreeNode tv = listCheckoutTreeNode.Count==0 ? null : listCheckoutTreeNode[0];
            return tv;
        }

        /// <summary>
        /// 根据工程专业选择来过滤模板目录
        /// </summary>
        public void LoadTempletTree(string LibraryID)
        {
            // Rebuilds the standard tree for a library from template rows, user tables, folders,
            // imported user templates and, for one library, the checkout tree.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The old tree is cleared before anything is read.
                tvCatalogue.Nodes.Clear();
                // The join keeps only templates that have a sheetprintinfo row. SqlNumber turns a
                // non-numeric library ID into NULL.
                string sSQL = string.Format(@"select * from TempletTable,sheetprintinfo where TempletTable.LibraryID = sheetprintinfo.LibraryID and TempletTable.TempletTableID = sheetprintinfo.TempletTableID and TempletTable.LibraryID ={0}", SqlNumber(LibraryID));
                DataTable dt = m_IDBLibrfile.Query(sSQL);
                // Sorting through a DataView and ToTable gives a sorted copy, which the loop
                // walks.
                DataView view = dt.DefaultView;
                view.Sort = "ParentTempletTableID asc,SortID asc";
                DataTable drArray = view.ToTable();
                // A new list replaces the old one, so nodes from the previous library are no
                // longer found.
                listTempletTreeNode = new List<TreeNode>();
                // Loads the standard view's user tables, recycled ones included, for the filters
                // below.
                this.m_ListAllUserTable = this.GetAllUserTable(false);
                TreeNode tv;
                int iProgressNodeIndex = 1;
                int iProgressNodeTotal = drArray.Rows.Count;
                // The first report is sent before any row is processed, so a library with N rows
                // sends N+2 reports in all, counting the final one.
                Progressing?.Invoke(this,
                    new ProgressEventArgs(){ CurrentValue = iProgressNodeIndex++, TotalValue = iProgressNodeTotal });
                foreach (DataRow dr in drArray.Rows)
                {
                    // Each row becomes a TempletTable bound to both databases and to the engineer.
                    TempletTable templetTable = new TempletTable(m_IDBLibrfile, m_IDBDatafile, dr, this.EngineerInfo.EngineerID);
                    TreeNode currentTableNode = new TreeNode(templetTable.TempletTableName);
                    currentTableNode.Text = templetTable.TempletTableName;
                    currentTableNode.ImageIndex = templetTable.ImageIndex;
                    currentTableNode.SelectedImageIndex = currentTableNode.ImageIndex + 1;
                    // Name holds the TempletTableID, which child rows and directory links search
                    // for.
                    currentTableNode.Name = templetTable.TempletTableID;
                    currentTableNode.Tag = templetTable;

                    // Rows are sorted by ParentTempletTableID then SortID, so a parent row is
                    // usually loaded before its children and can be found here by node Name, which
                    // holds the TempletTableID.
                    tv = listTempletTreeNode.Find(n => n.Name == templetTable.ParentTempletTableID);

                    // A row with no loaded parent becomes the single root only while the list is
                    // still empty. Any later orphan is logged and left out of the tree, though its
                    // user tables below are still built.
                    if (tv == null)
                    {
                        if (listTempletTreeNode.Count == 0)
                        {
                            tvCatalogue.Nodes.Add(currentTableNode);
                            currentTableNode.Expand();
                            listTempletTreeNode.Add(currentTableNode);
                        }
                        else
                        {

                            Log.GetInstance().Info("库的结构有问题，按通常每个库最顶层的节点只有一个，此库有多于一个的最顶层节点.");
                        }
                    }
                    else
                    {
                        // Same positioning rule as for user tables: a SortID of 1 inserts at index
                        // 0, and a SortID past the current child count falls back to Add.
                        if (tv.Nodes.Count >= templetTable.SortID)
                        {
                            tv.Nodes.Insert(templetTable.SortID - 1, currentTableNode);
                        }
                        else
                        {
                            tv.Nodes.Add(currentTableNode);
                        }
                        listTempletTreeNode.Add(currentTableNode);
                    }

                    // User tables hang under the template whose ID equals their ParentNodeID.
                    // Deleted ones are left out.
                    List<UserTableInfo> listUserTableInfo = this.m_ListAllUserTable.FindAll
                        (u => !u.IsDelete && u.ParentNodeID == templetTable.TempletTableID);

                    if (listUserTableInfo != null && listUserTableInfo.Count > 0)
                    {
                        TreeNode childUserTableNode = null;
                        for (int i = 0; i < listUserTableInfo.Count; i++)
                        {
                            childUserTableNode = new TreeNode();
                            childUserTableNode.Tag = listUserTableInfo[i];
                            childUserTableNode.Text = listUserTableInfo[i].TableText;
                            childUserTableNode.ImageIndex = listUserTableInfo[i].ImageIndex;
                            childUserTableNode.SelectedImageIndex = childUserTableNode.ImageIndex + 1;
                            childUserTableNode.Name = listUserTableInfo[i].UserTableInfoID;

                            // Each user table is placed at its SortID counted from 1, so SortID 3
                            // goes to index 2. When the parent has fewer children than that, the
                            // table is appended instead, so gaps in SortID never cause an
                            // out-of-range insert.
                            if (currentTableNode.Nodes.Count >= listUserTableInfo[i].SortID)
                            {
                                currentTableNode.Nodes.Insert(listUserTableInfo[i].SortID - 1, childUserTableNode);
                            }
                            else
                            {
                                currentTableNode.Nodes.Add(childUserTableNode);
                            }
                            listTempletTreeNode.Add(childUserTableNode);
                        }
                    }

                    Progressing?.Invoke(this,
                        new ProgressEventArgs() { CurrentValue = iProgressNodeIndex++, TotalValue = iProgressNodeTotal });
                }
                //添加用户文件夹和用户表格
                List<UserFolder> listUserFolder = this.GetAllUserFolder();
                List<TreeNode> listFolderTreeNode = new List<TreeNode>();
                foreach (UserFolder uf in listUserFolder)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = uf.FolderText;
                    tn.Tag = uf;
                    tn.ImageIndex = uf.ImageIndex;
                    tn.SelectedImageIndex = tn.ImageIndex + 1;
                    tn.Name = uf.FolderID;
                    listFolderTreeNode.Add(tn);
                    // Folder nodes also go into the flat list before they are placed in the tree.
                    listTempletTreeNode.Add(tn);
                }
                List<TreeNode> listSubFolderTreeNode = new List<TreeNode>();

                // Folders are linked in two passes: every folder node is created first, so a child
                // can find its parent folder whatever order the rows came in. Folders with no
                // parent folder are collected for placement under template nodes afterwards.
                foreach (TreeNode nodeFolder in listFolderTreeNode)
                {
                    TreeNode tn2 = listFolderTreeNode.Find(n => (n.Tag as UserFolder).FolderID ==
                        (nodeFolder.Tag as UserFolder).ParentFolderID);
                    if (tn2 == null)
                    {
                        listSubFolderTreeNode.Add(nodeFolder);
                    }
                    else
                    {
                        tn2.Nodes.Add(nodeFolder);
                    }

                    // Folder tables come only from the standard view and exclude deleted and
                    // NotAssignment types.
                    List<UserTableInfo> listUserTableInfo = this.m_ListAllUserTable.FindAll
                        (u => u.IsGroupDirectory == 0 && !u.IsDelete && u.TableType != UserTableType.NotAssignment && u.ParentNodeID == (nodeFolder.Tag as UserFolder).FolderID);

                    if (listUserTableInfo != null && listUserTableInfo.Count > 0)
                    {
                        TreeNode childUserTableNode = null;
                        for (int i = 0; i < listUserTableInfo.Count; i++)
                        {
                            UserTableInfo uti = listUserTableInfo[i];
                            childUserTableNode = new TreeNode();
                            childUserTableNode.Text = listUserTableInfo[i].TableText;
                            childUserTableNode.Tag = listUserTableInfo[i];
                            childUserTableNode.ImageIndex = listUserTableInfo[i].ImageIndex;
                            childUserTableNode.SelectedImageIndex = childUserTableNode.ImageIndex + 1;

                            // Tables are appended in the list's order, which follows
                            // TempletTableID then SortID from the query.
                            nodeFolder.Nodes.Add(childUserTableNode);
                            listTempletTreeNode.Add(childUserTableNode);

                            // A table of this type also gets the matching Assignment tables as
                            // children. They are matched by ParentNodeID against this table's
                            // TempletTableID and expanded at once.
                            if (uti.TableType == UserTableType.AssignmentTableCheckout)
                            {
                                List<UserTableInfo> listUserTableCheckout = this.m_ListAllUserTable.FindAll
                                    (u => u.IsGroupDirectory == 0 && !u.IsDelete && u.TableType == UserTableType.Assignment && u.ParentNodeID == uti.TempletTableID);
                                foreach (UserTableInfo utiCheckout in listUserTableCheckout)
                                {
                                    TreeNode childUserTableChildNode = new TreeNode();
                                    childUserTableChildNode.Text = utiCheckout.TableText;
                                    childUserTableChildNode.Tag = utiCheckout;
                                    childUserTableChildNode.ImageIndex = utiCheckout.ImageIndex;
                                    childUserTableChildNode.SelectedImageIndex = childUserTableChildNode.ImageIndex + 1;

                                    childUserTableNode.Nodes.Add(childUserTableChildNode);
                                    listTempletTreeNode.Add(childUserTableChildNode);
                                }
                                childUserTableNode.Expand();
                            }
                        }
                    }
                }
                // Top-level folders are placed only after the folder loop has linked every nested
                // folder.
                UserFolder UserFolderTemp = null;
                foreach (TreeNode tn3 in listSubFolderTreeNode)
                {
                    try
                    {
                        UserFolderTemp = tn3.Tag as UserFolder;
                        // Top-level user folders hang under a template node whose TempletTableID
                        // equals the folder's ParentFolderID; only template nodes are compared.
                        TreeNode tnTemplet = listTempletTreeNode.Find(n => (n.Tag as TempletTable)?.TempletTableID ==
                                    UserFolderTemp.ParentFolderID);
                        // The folder's SortID is used as a zero-based insert index here, unlike
                        // user tables, which use SortID minus one. An index past the end appends.
                        tnTemplet.Nodes.Insert(Math.Min(UserFolderTemp.SortID, tnTemplet.Nodes.Count), tn3);
                    }
                    catch(Exception ex)
                    {

                    }
                }
                //导入的用户模板下挂上由它新建的表格
                foreach (TreeNode tnInput in listTempletTreeNode.FindAll(n => n.ImageIndex == 20))
                {
                    // The user tables of each imported user template are those whose ParentNodeID
                    // equals that template's TempletTableID, the value CreateNewTableUser stores.
                    foreach (UserTableInfo uti in this.m_ListAllUserTable.FindAll(u => !u.IsDelete && u.ParentNodeID == (tnInput.Tag as UserTableInfo).TempletTableID))
                    {
                        TreeNode tnUser = new TreeNode(uti.TableText) { Tag = uti, Name = uti.UserTableInfoID, ImageIndex = uti.ImageIndex, SelectedImageIndex = uti.ImageIndex + 1 };
                        tnInput.Nodes.Add(tnUser);
                        listTempletTreeNode.Add(tnUser);
                    }
                }
                // For this library only, the checkout tree from the Checkout table is put as the
                // first child of the node whose text holds every listed phrase. If no node
                // matches, the checkout tree is left out.
                if (this.m_LibraryID == "15")
                {
                    TreeNode tnCheckoutParent = listTempletTreeNode.Find(node =>
                        node.Text.Contains("第七章") && node.Text.Contains("检验批") 
                        && node.Text.Contains("分项") && node.Text.Contains("分部")
                        && node.Text.Contains("子分部") && node.Text.Contains("施工质量及分户验收用表")
                        && node.Text.Contains("C5"));
                    if (tnCheckoutParent != null)
                    {
                        TreeNode tnTemp = GetCheckoutTreeNode();
                        if (tnTemp != null)
                        {
                            tnCheckoutParent.Nodes.Insert(0, tnTemp);
                            listTempletTreeNode.Add(tnTemp);
                        }
                    }

                }

                // With at least one template row, element 0 is the root added by the first row.
                // Selecting it runs AfterSelect.
                if (listTempletTreeNode.Count > 0)
                {
                    listTempletTreeNode[0].Expand();
                    this.tvCatalogue.SelectedNode = listTempletTreeNode[0];
                }
                // The final progress report uses the unsorted row count as its total. CurrentValue
                // is one past the number of rows, since counting started at 1 and was bumped once
                // before the loop.
                Progressing?.Invoke(this,
                    new ProgressEventArgs()
                    {
                        IsFinished = true,
                        CurrentValue = iProgressNodeIndex++,
                        TotalValue = dt.Rows.Count
                    });
                // Both tables are disposed once all nodes have been built.
                dt.Dispose();
                drArray.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a partial tree may stay in place.
                Log.GetInstance().Error(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Called after the finally block, so it also runs when loading failed and the error
            // was only logged.
            Function.ClearMemory();
        }

        private static string SqlText(object value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL string literal. A
            // null value becomes an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            long number;
            // Only a value that parses as a long reaches the SQL text. Anything else, including an
            // empty library ID, becomes NULL, and "LibraryID=NULL" matches no rows.
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// Reads every folder row of the current library in SortID order. IsDelete is read but not
        /// filtered here.
        /// </summary>
        private List<UserFolder> GetAllUserFolder()
        {
            List<UserFolder> listUserFolder = new List<UserFolder>();
            string sql = string.Format("select * from UserFolder where LibraryID={0} order by SortID asc", SqlNumber(m_LibraryID));
            DataTable dt = m_IDBDatafile.Query(sql);
            foreach (DataRow dr in dt.Rows)
            {
                UserFolder uf = new UserFolder(m_IDBDatafile);
                uf.FolderID = dr["FolderID"].ToString();
                uf.LibraryID = dr["LibraryID"].ToString();
                uf.ParentFolderID = dr["ParentFolderID"].ToString();
                uf.FolderText = dr["FolderText"].ToString();
                // Convert.ToInt32 throws on a non-numeric SortID or ImageIndex, and the exception
                // goes up to LoadTempletTree's catch.
                uf.SortID = Convert.ToInt32(dr["SortID"].ToString());
                uf.ImageIndex = Convert.ToInt32(dr["ImageIndex"].ToString());
                // Any IsDelete value other than "0" is read as deleted.
                uf.IsDelete = dr["IsDelete"].ToString() == "0" ? false : true; ;
                listUserFolder.Add(uf);
            }
            dt.Dispose();
            return listUserFolder;
        }

        /// <summary>
        /// GZip decompression of a whole byte array in memory. Invalid input throws from CopyTo.
        /// </summary>
        public byte[] Decompress(byte[] inputBytes)
        {
            #region 解压

            // Wraps the input bytes without copying them into a new buffer.
            MemoryStream inputStream = new MemoryStream(inputBytes);
            //使用outStream保存解压后的数据
            MemoryStream outputStream = new MemoryStream();
            //解压inStream的数据到outStream
            System.IO.Compression.GZipStream compressedInStream =
                new System.IO.Compression.GZipStream(
                inputStream, System.IO.Compression.CompressionMode.Decompress);
            // Reads the whole decompressed content into outputStream in one call.
            compressedInStream.CopyTo(outputStream);

            // Closing the GZip stream also closes inputStream. outputStream stays open, so ToArray
            // still works.
            compressedInStream.Close();
            return outputStream.ToArray();

            #endregion
        }

        /// <summary>
        /// 获取所有用户表格(包括删除的表格)
        /// </summary>
        public List<UserTableInfo> GetAllUserTable(bool IsDataPigeonhole)
        {
            // Returns one UserTableInfo per row, without filtering on deletion.
            List<UserTableInfo> listUserTable = new List<UserTableInfo>();
            // IsDelete values of 0 and 1 are both loaded, so recycled tables are included and
            // callers filter on IsDelete themselves. Only value 2 is excluded.
            string sql = string.Format("select * from UserTableInfo where LibraryID={0} and IsDelete != 2 and IsGroupDirectory={1} order by TempletTableID asc ,SortID asc", SqlNumber(m_LibraryID), (IsDataPigeonhole ? 1 : 0));
            DataTable dt = m_IDBDatafile.Query(sql);
            foreach (DataRow dr in dt.Rows)
            {
                UserTableInfo Utable = new UserTableInfo(m_IDBDatafile);
                Utable.UserTableInfoID = dr["UserTableInfoID"].ToString();
                Utable.LibraryID = dr["LibraryID"].ToString();
                Utable.TempletTableID = dr["TempletTableID"].ToString();
                Utable.TableText = dr["TableText"].ToString();
                // The raw column value is kept and may be DBNull, which callers compare with
                // DBNull.Value.
                Utable.TableObject = dr["TableObject"];
                Utable.ParentNodeID = dr["ParentNodeID"].ToString();
                Utable.ImageIndex = Convert.ToInt32(dr["ImageIndex"].ToString());
                Utable.IsDelete = dr["IsDelete"].ToString() == "0" ? false : true; ;
                // File type and table type are cast from their stored integers to the enums.
                Utable.TableObjectFileType = (TableObjectFileType)Convert.ToInt32(dr["TableObjectFileType"].ToString());
                Utable.SortID = Convert.ToInt32(dr["SortID"].ToString());
                Utable.TableType = (UserTableType)Convert.ToInt32(dr["TableType"].ToString());
                Utable.CreateDatetime = dr["CreateDatetime"].ToString();
                // A missing or non-numeric IsGroupDirectory value is read as 0, which places the
                // table in the standard tree.
                try
                {
                    Utable.IsGroupDirectory = Convert.ToInt32(dr["IsGroupDirectory"].ToString());
                }
                catch
                {
                    Utable.IsGroupDirectory = 0;
                }
                listUserTable.Add(Utable);
            }
            dt.Dispose();
            return listUserTable;
        }

        public void LoadDBLibraryList()
        {
            // Libraries are the template rows with ParentTempletTableID 0. The combo defaults to
            // the engineer's first library, or index 0 when none matches.
            string sSQL = "select * from templettable where ParentTempletTableID = 0 order by LibraryID asc";
            // The library database's top-level template rows make up the combo list.
            DataTable dt = m_IDBLibrfile.Query(sSQL);
            cbbDataLibrary.Items.Clear();

            // Cleared so nothing uses the old library before timerSystem_Tick sets the new one.
            m_LibraryID = string.Empty;
            int index = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cbbDataLibrary.Items.Add(new ComboxItem()
                {
                    Texts = dt.Rows[i]["TempletTableName"].ToString(),
                    Values = dt.Rows[i]["LibraryID"].ToString()
                });
                // Compared with the engineer's first library, so LibraryInfo needs at least one
                // entry.
                if (dt.Rows[i]["LibraryID"].ToString() == this.EngineerInfo.LibraryInfo[0].LibraryID) index = i;
            }
            // Setting SelectedIndex raises SelectedIndexChanged even for index 0 on a fresh list,
            // which starts the tree load.
            cbbDataLibrary.SelectedIndex = index;
            dt.Dispose();
        }

        private void cbbDataLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a ComboxItem whose Texts and Values are the library name and
            // ID.
            ComboxItem cbx = this.cbbDataLibrary.SelectedItem as ComboxItem;
            this.LibraryChanged?.Invoke(this, new LibraryChangedEventArgs()
            {
                LibraryShortName = cbx.Texts,
                LibraryID = cbx.Values
            });
            // The tree load is deferred 100 ms through timerSystem so the combo finishes its
            // change before the slow load runs.
            timerSystem.Interval = 100;
            timerSystem.Enabled = true;
        }

        private void timerSystem_Tick(object sender, EventArgs e)
        {
            // One-shot timer: it stops itself before loading.
            timerSystem.Enabled = false;
            Function.ClearMemory();
            // The library ID is read from the combo only now, after the delay.
            this.m_LibraryID = (this.cbbDataLibrary.SelectedItem as ComboxItem).Values;
            // The grid receives the library ID too, for its own library-specific handling.
            this.m_ExcelGrid.LibraryID = this.m_LibraryID;
            // Switching libraries always brings back the catalogue and hides the my-table view.
            if (!tvCatalogue.Visible) tvCatalogue.Visible = true;
            if (tvMyTable.Visible) tvMyTable.Visible = false;
            // The separator and the toggle are shown only for library "15".
            this.tss3.Visible = this.m_LibraryID == "15";
            this.tsbGDDirectory.Visible = this.m_LibraryID == "15";
            // When the group directory view is on, the cached root node is shown again instead of
            // reloading the library.
            if (this.tsbGDDirectory.Visible && this.tsbGDDirectory.Text == Function.StandardDirectory)
            {
                this.tvCatalogue.Nodes.Clear();
                this.tvCatalogue.Nodes.Add(m_GDGroupFileRootTreeNode);
            }
            else
            {
                this.LoadTempletTree(this.m_LibraryID);
            }
        }

        /// <summary>
        /// Raised after a user table, a checkout table or a user template opens in the grid.
        /// </summary>
        public event EventHandler ShowUserTable;

        private void tvCatalogue_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Loads the selected node into the grid by image index, resets the context-dependent
            // buttons, and restarts autosave for user and checkout tables.
            if (e.Node == null) return;
            int imageIndex = e.Node.ImageIndex;
            // These buttons are hidden on every selection. The cases below show them again where
            // they apply.
            this.tsbExample.Visible = false;
            this.tsbGDAQ2030301Judge.Visible = false;
            this.tsbBuildSubsideWatchRecord.Visible = false;
            this.tsbCountScope.Visible = false;
            if (this.ExcelGrid != null)
            {
                // The grid gets the node kind before opening, since some of its behavior depends
                // on it.
                this.ExcelGrid.ImageIndex = imageIndex;
            }
            // Autosave is stopped on every selection and restarted only for user and checkout
            // tables, so a template never gets autosaved.
            this.timerAutoSave.Enabled = false;
            if (this.m_WebBrowser.Visible)
            {
                this.m_WebBrowser.Visible = false;
            }
            switch (imageIndex)
            {
                // Directory nodes show an empty sheet.
                case 0: if (this.ExcelGrid == null) return;
                    this.ExcelGrid.OpenNewSheet();
                    break;
                case 2:
                    TempletTable templetTable = e.Node.Tag as TempletTable;
                    // A template without content shows an empty sheet, and the return skips the
                    // toolbar update.
                    if (templetTable == null || templetTable.TableObject == null || templetTable.TableObject == DBNull.Value)
                    {
                        ExcelGrid.OpenNewSheet();
                        return;
                    }
                    // Opens the template read from the node's TempletTable.
                    ExcelGrid.OpenNormalTempletStream(templetTable);
                    CheckExample(templetTable.TempletTableID);//查询此模板是否有范例
                    break;
                case 4:
                    UserTableInfo usertable = e.Node.Tag as UserTableInfo;
                    if (usertable == null || usertable.TableObject == null || usertable.TableObject == DBNull.Value)
                    {
                        return;
                    }
                    // Opens the stored user table. The next lines read the table number it set.
                    ExcelGrid.OpenNormalTableStream(usertable);
                    if (ExcelGrid.TableNO == "GDAQ2030301")
                    {
                        this.tsbGDAQ2030301Judge.Visible = true;
                    }
                    this.ShowUserTable?.Invoke(this, EventArgs.Empty);
                    CheckExample(usertable.TempletTableID);//查询此模板是否有范例
                    
                    if (this.timerAutoSave.Enabled) this.timerAutoSave.Enabled = false;
                    // EngineAutoSave is in minutes; 5 gives 1000 × 5 × 60 = 300000 ms. A value of
                    // 0 makes the interval 0, which Timer rejects with an exception.
                    this.timerAutoSave.Interval =1000 * this.m_SystemSet.EngineAutoSave * 60;
                    this.timerAutoSave.Enabled = true ;                    
                    break;
                // Nodes of kinds 6, 8, 10 and 12 come from the summary and checkout data.
                case 6://汇总
                    ExcelGrid.OpenNewSheet();
                    break;
                case 8://部
                    Checkout checkOut8 = e.Node.Tag as Checkout;
                    ExcelGrid.OpenCheckoutStreamTable(checkOut8);
                    break;
                case 10://子
                    Checkout checkOut10 = e.Node.Tag as Checkout;
                    ExcelGrid.OpenCheckoutStreamTable(checkOut10);
                    break;
                case 12://项
                    Checkout checkOut12 = e.Node.Tag as Checkout;
                    ExcelGrid.OpenCheckoutStreamTable(checkOut12);
                    break;
                case 16://蓝表
                    // The checkout table is opened by a helper that receives the whole selection
                    // event and the grid.
                    BlueCheckoutTable bluecheck = new BlueCheckoutTable();
                    bluecheck.OpenBlueCheckoutTable(e, this.ExcelGrid);
                    this.ShowUserTable?.Invoke(this, EventArgs.Empty);
                    // The Tag is cast without a null check, so it must be a UserTableInfo.
                    CheckExample((e.Node.Tag as UserTableInfo).TempletTableID);//查询此模板是否有范例

                    if (this.timerAutoSave.Enabled) this.timerAutoSave.Enabled = false;
                    this.timerAutoSave.Interval = 1000 * this.m_SystemSet.EngineAutoSave * 60;
                    this.timerAutoSave.Enabled = true;
                    break;
                // Folders, image 18, show an empty sheet.
                case 18: if (ExcelGrid == null) return;
                    ExcelGrid.OpenNewSheet();
                    break;
                case 20://用户模板
                    UserTableInfo userTempletTable = e.Node.Tag as UserTableInfo;
                    if (userTempletTable == null || userTempletTable.TableObject == null || userTempletTable.TableObject == DBNull.Value)
                    {
                        return;
                    }
                    // Opens a user template and raises ShowUserTable, but does not start autosave.
                    ExcelGrid.OpenUserTempletStream(userTempletTable);
                    this.ShowUserTable?.Invoke(this, EventArgs.Empty);
                    CheckExample(userTempletTable.TempletTableID);//查询此模板是否有范例
                    break;
                case 14:
                    // The report-check sheet has to exist before a checkout template opens, since
                    // it is passed along for display.
                    this.CheckoutSheetView();
                    TempletTable templetTable2 = e.Node.Tag as TempletTable;
                    if (templetTable2 == null || templetTable2.TableObject == null || templetTable2.TableObject == DBNull.Value)
                    {
                        ExcelGrid.OpenNewSheet();
                        return;
                    }
                    // The checkout template opens together with the cached report-check stream.
                    ExcelGrid.OpenCheckoutTempletStream(templetTable2.Stream, templetTable2, this.m_ReportCheckMemoryStream);
                    CheckExample(templetTable2.TempletTableID);//查询此模板是否有范例
                    break;
            }
            // An early return in the switch skips this toolbar update and the ClearMemory call.
            this.JudgeEnabledVisible(imageIndex,
                            this.tsbSummary, this.tsbCheckoutTable, this.tsbOriginalRecord, this.tsbJudge,
                            this.tsbInputFile, this.tsbSave2Example, this.tsbExportTable, this.tssRowColumn,
                            this.tsbAddRow, this.tsbDeleteRow, this.tsbAddColumn, this.tsbDeleteColumn);
            Function.ClearMemory();
        }

        /// <summary>
        /// Builds the report-check sheet stream once from the template whose name holds both
        /// phrases. The sheet is renamed and its tags cleared before saving, so no table identity
        /// travels with it. If no such template exists, the stream stays null.
        /// </summary>
        public void CheckoutSheetView()
        {
            // Returns at once once the stream exists, so the build happens at most once per
            // control.
            if (this.m_ReportCheckMemoryStream != null) return;
            TreeNode tn = listTempletTreeNode.Find(tn2 => tn2.Text.Contains("工程验收")
                                                    && tn2.Text.Contains("检测报审表"));
            if (tn != null)
            {
                TempletTable templetTable = tn.Tag as TempletTable;
                if (templetTable != null)
                {
                    this.m_ReportCheckMemoryStream = new MemoryStream();
                    // A helper form hosts a spread that loads the template off-screen.
                    ZenviLio.Pritatra.Common.fpSpreadForm f = new ZenviLio.Pritatra.Common.fpSpreadForm();
                    f.SpreadGrid.Open(templetTable.Stream);
                    f.SpreadGrid.ActiveSheet.SheetName = "报验表";
                    f.SpreadGrid.Tag = null;
                    f.SpreadGrid.ActiveSheet.Tag = null;
                    // Only the active sheet is saved, without data-only filtering, into the cached
                    // stream.
                    f.SpreadGrid.ActiveSheet.Save(this.m_ReportCheckMemoryStream, false);
                    // Rewound so the first reader starts at the beginning.
                    this.m_ReportCheckMemoryStream.Position = 0;
                    // The form is disposed, and the saved stream stays in the field.
                    f.Dispose();
                }
            }
        }

        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
            // The timer is paused during the save so a slow save cannot overlap the next tick.
            this.timerAutoSave.Enabled = false;
            // The grid writes its current table back to storage.
            this.m_ExcelGrid.SaveSpreadData();
            this.timerAutoSave.Enabled = true;
        }

        private void tsbCountScope_Click(object sender, EventArgs e)
        {
            // The dialog works on the grid's spread and both databases.
            frmSetCountScope setCount = new frmSetCountScope(this.ExcelGrid.fpSpread,
                this.m_IDBDatafile, this.m_IDBLibrfile);//打开汇总窗口
            // The dialog receives the table number to decide what it totals.
            setCount.SetTableNO(this.ExcelGrid.TableNO);
            setCount.IsStartStat();//判断是否统计窗口，自动弹出
            setCount.ShowDialog(this);
        }

        private void tsbGDAQ2030301Judge_Click(object sender, EventArgs e)
        {
            // Passes the selected node's grandparent and the grid, so both must exist.
            frmSafetyInspectionScore form = new frmSafetyInspectionScore(this.tvCatalogue.SelectedNode.Parent.Parent, this.ExcelGrid.fpSpread);
            form.TopLevel = true;
            form.Show(this);
        }

        private void tsbBuildSubsideWatchRecord_Click(object sender, EventArgs e)
        {
            ExcelGrid.BuildSubsideWatchRecord();
        }

        private void tsbCheckoutTable_Click(object sender, EventArgs e)
        {
            // Works only on checkout tables, image 16.
            if (this.tvCatalogue.SelectedNode.ImageIndex != 16) return;
            // A null stream means no report-check template was found in the standard list.
            Stream memory = GetCheckoutStream();
            if (memory == null)
            {
                MessageBox.Show(this, "没有找到报验表模板（工程验收检测报审表），不能生成报验表.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // When no number was set, it is read from the active sheet's number cell.
            if (string.IsNullOrEmpty(Number))
            {
                Number = Function.GetTableNumber(m_ExcelGrid.fpSpread.ActiveSheet, "GD-");
            }
            // The parent node's text and the selected node's text become the template and checkout
            // names.
            ExcelGrid.OpenCheckoutTable(memory,
                this.tvCatalogue.SelectedNode.Parent.Text, this.tvCatalogue.SelectedNode.Text, Number, this.EngineerInfo);
        }
        
        private Stream GetCheckoutStream()
        {
            // Searched by the same two phrases as CheckoutSheetView, but returns the template's
            // Stream directly without caching it.
            TreeNode tn = listTempletTreeNode.Find(tn2 => tn2.Text.Contains("工程验收")
                                                    && tn2.Text.Contains("检测报审表"));
            if (tn == null)
            {
                return null;
            }
            TempletTable templetTable = tn.Tag as TempletTable;
            if (templetTable == null || templetTable.TableObject == null || templetTable.TableObject == DBNull.Value) return null;
            return templetTable.Stream;
        }

        private void tsbSummary_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled while running so a second click cannot start another summary.
                this.tsbSummary.Enabled = false;
                this.Cursor = Cursors.WaitCursor ;
                // Rebuilds the mirror tree and listMyTreeNode, which Start receives.
                this.SearchUserTable();
                if (this.m_Summary == null)
                {
                    this.m_Summary = new Summary();
                }
                // SetTableBindInfo is passed as a delegate so the summary can build tables the
                // same way.
                this.m_Summary.Start(this.listTempletTreeNode, this.m_IDBDatafile, this.m_IDBLibrfile, this.tvCatalogue,
                    this.tvMyTable, this.listMyTreeNode, this.EngineerInfo, this.SetTableBindInfo);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + ex.StackTrace);
            }
            finally
            {
                this.tsbSummary.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void tsbOriginalRecord_Click(object sender, EventArgs e)
        {
            // The selected table's parent template and its own record are handed to the record
            // form.
            TempletTable templetTable = this.tvCatalogue.SelectedNode.Parent.Tag as TempletTable;
            UserTableInfo usertable = this.tvCatalogue.SelectedNode.Tag as UserTableInfo;
            // The original-record template is found by a phrase in its text, and must exist.
            TreeNode treeNodeParent = listTempletTreeNode.Find(tn => tn.Text.Contains("检验批现场验收检查测试原始记录"));
            TempletTable originalTemplet = treeNodeParent.Tag as TempletTable;
            // The checkout sheet is found by name in the grid.
            SheetView checkoutView = this.ExcelGrid.fpSpread.Sheets.Find("检验批");
            if (checkoutView == null)
            {
                MessageBox.Show(this, "没有找到检验批表格!", "提示", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // Item texts are read from that sheet for the form.
            List<string> listCheckoutItemText = Function.GetProjectItemText(checkoutView); 
            frmOriginalRecord frm = new frmOriginalRecord(this.m_IDBDatafile, this.m_IDBLocalfile, this.m_IDBLibrfile, originalTemplet,
                templetTable, usertable);
            frm.UserRight = this.UserRight;
            frm.EnginInfo = this.EngineerInfo;
            frm.SystemSet = this.SystemSet;
            frm.BuildBase = (this.ExcelGrid as ucExcelGrid).BuildBase;
            frm.CheckAcceptBase = (this.ExcelGrid as ucExcelGrid).CheckAcceptBase;
            // The title is cut from the parent text the same way as in the checkout batch.
            string title = this.tvCatalogue.SelectedNode.Parent.Text.Replace("检验批质量验收记录", "");
            title = Function.GetAfterFirstCharString(title, " ");
            frm.CheckoutTitle = title;
            frm.CheckoutNO = this.ExcelGrid.CheckoutNO;
            string pisName = string.Empty;
            string subPisName = string.Empty;
            TreeNode nodeT = this.tvCatalogue.SelectedNode;
            // Walks up from the selected table until its grandparent is the record group node. The
            // last two parent texts seen become the part and subpart names. If that node is never
            // reached, the walk runs into a null parent.
            while (!nodeT.Parent.Parent.Text.Contains("检验批施工质量验收记录用表"))
            {
                pisName = nodeT.Parent.Text;
                subPisName = nodeT.Parent.Parent.Text;
                nodeT = nodeT.Parent;
            }
            frm.PartSubPartItem = pisName + "/" + subPisName + "/" + title;
            frm.Show(this);
        }

        private void tsbJudge_Click(object sender, EventArgs e)
        {

        }

        private void tsbInputFile_Click(object sender, EventArgs e)
        {
            // The dialog starts in the saved default folder.
            OpenFileDialog form = new OpenFileDialog();
            form.InitialDirectory = this.SystemSet .SaveAsETCDefaultPath ;

            form.Filter = "Excel 97-2003 工作簿(*.xls)|*.xls;|Excel 2007 工作簿(*.xlsx)|*.xlsx;|XML 电子表格(*.xml;)|*.xml;|表格文件(*.xls;*.xlsx;*.xml)|*.xls;*.xlsx;*.xml";
            // FilterIndex is one-based, so 2 picks the second entry, the .xlsx filter.
            form.FilterIndex = 2;
            form.Multiselect = false;
            if (form.ShowDialog(this) != DialogResult.OK) return;
            // The chosen file is opened into a new sheet of the grid.
            Function.OpenFile2NewSheet(this.ExcelGrid.fpSpread, form.FileName, false);
        }

        private void tsbExportTable_Click(object sender, EventArgs e)
        {
            // Same path as the context menu's export item.
            this.ExportTable_Click(sender, e);
        }


        /// <summary>
        /// Reads the first top-level Sheet element of an XML stream into a sheet, showing a wait
        /// cursor during the read. Returns false when there is none.
        /// </summary>
        public bool OpenXml(SheetView sheetView, Stream stream)
        {
            var xml = new XmlDocument();
            // The cursor is saved so each exit can restore it.
            Cursor c = Cursor.Current;
            if (c != Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            try {
                // A load failure restores the cursor and rethrows the original exception.
                xml.Load(stream);
            }
            catch (Exception){
                Cursor.Current = c;
                throw;
            }
            XmlNode node = xml.FirstChild;
            // Only the first top-level sibling named "Sheet" is read. A document without one
            // returns false.
            while (node != null && !node.Name.Equals("Sheet")) {
                node = node.NextSibling;
            }

            if (node == null) {
                return false;
            }
            bool ret = false;
            try {
                // The sheet is read through the library's ISerializeSupport interface from a
                // reader over that one node.
                var reader = new XmlNodeReader(node);
                ret = ((FarPoint.Win.ISerializeSupport)sheetView).Deserialize(reader);
            }
            catch (Exception ex) {
                // Reflection wraps errors from Deserialize, so they are unwrapped to the real
                // exception before rethrowing. The cursor is restored on every path out.
                while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) {
                    ex = ex.InnerException;
                }
                Cursor.Current = c;
                throw ex;
            }
            Cursor.Current = c;
            return ret;
        }

        private void TvCatalogue_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged data is the TreeNode passed to DoDragDrop.
            TreeNode tnSource = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // Only user tables, 4, checkout tables, 16, and folders, 18, can be dragged.
            if (tnSource.ImageIndex != 18 && tnSource.ImageIndex != 16 && tnSource.ImageIndex != 4)
            {
                MessageBox.Show(this.ParentForm, "只能拖动用户表格(普通表格或检验批表格)和用户文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // Drop coordinates are screen coordinates, so they are converted before the node
            // lookup.
            System.Drawing.Point pt = ((TreeView)sender).PointToClient(new System.Drawing.Point(e.X, e.Y));
            TreeNode tnTarget = this.tvCatalogue.GetNodeAt(pt);
            // A drop on empty space has no target and moves nothing.
            if (tnTarget == null) return;
            // Drops are accepted only onto directory templates, 0, or folders, 18.
            if (tnTarget.ImageIndex != 18 && tnTarget.ImageIndex != 0)
            {
                MessageBox.Show(this.ParentForm, "拖向目标只能是模板目录和文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            //上级位置不能拖动到下级位置
            bool canMovenode=true;
            // Walks up from the drop target. Finding the source's Name there means the source is
            // the target or one of its ancestors, and such a drop is refused.
            for (var node = tnTarget; node != null; node = node.Parent)
            {
                if (node.Name == tnSource.Name)
                {
                    canMovenode = false;
                    break;
                }
            }
            if (!canMovenode)
            {
                MessageBox.Show(this.ParentForm, string.Format("不能将上级位置 \r\n【{0}】 \r\n移动到其下级位置 \r\n【{1}】", tnSource.Text, tnTarget.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // The dialog's default button is No.
            DialogResult dr = MessageBox.Show(this.ParentForm, string.Format("你确定要将 \r\n【{0}】\r\n 移动到 \r\n【{1}】", tnSource.Text, tnTarget.Text), "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No) { return; }
            string sTargetID = string.Empty;

            // The new parent ID is the template's or the folder's ID, depending on the target
            // kind.
            if (tnTarget.ImageIndex == 0)
            {
                TempletTable tt = tnTarget.Tag as TempletTable;
                if (tt == null) return;
                sTargetID = tt.TempletTableID;
            }
            else if (tnTarget.ImageIndex == 18)
            {
                UserFolder uf = tnTarget.Tag as UserFolder;
                if (uf == null) return;
                sTargetID = uf.FolderID;
            }
            // An empty ID, from a target whose Tag is of another kind, stops the move.
            if (sTargetID == string.Empty) return;
            if (tnSource.ImageIndex == 4 || tnSource.ImageIndex  == 16)
            {
                // The node is detached before being inserted under the target.
                tnSource.Remove();

                // Tables go to the end of the target. The stored SortID is the new child count,
                // which is their one-based position.
                tnTarget.Nodes.Insert(tnTarget.Nodes.Count, tnSource);

                UserTableInfo ut = tnSource.Tag as UserTableInfo;
                if (ut != null)
                {
                    // With 3 children after the insert, the table gets SortID 3.
                    ut.UpdateSortID(tnTarget.Nodes.Count);
                    ut.UpdateParentNodeID(sTargetID);
                }
            }
            //目标文件夹的第一个位置
            else if (tnSource.ImageIndex == 18)
            {
                tnSource.Remove();
                // Folders go to the first position, with SortID 0, matching the zero-based folder
                // insert used when the tree loads.
                tnTarget.Nodes.Insert(0, tnSource);
                UserFolder uf = tnSource.Tag as UserFolder;
                if (uf != null)
                {
                    uf.UpdateSortID(0);
                    uf.UpdateParentFolderID(sTargetID);
                }
            }

            // The moved node is selected, which runs AfterSelect, and the target is expanded.
            this.tvCatalogue.SelectedNode = tnSource;
            tnTarget.Expand();
        }

        private void TvCatalogue_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode data gets the Move effect, and anything else is refused.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TvCatalogue_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start a move.
            if (e.Button.Equals(MouseButtons.Left))
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        public void LoadUserTableRecycle()
        {
            string sql = string.Empty;
            // The recycle bin lists deleted tables of one TableType in the view currently shown,
            // newest modification first.
            sql = string.Format("select * from UserTableInfo where tabletype=1 and IsDelete=1 and IsGroupDirectory={0} order by LastModifyDatetime desc", (this.tsbGDDirectory.Text == Function.GroupDirectory ? 0 : 1));
            DataTable dt = m_IDBDatafile.Query(sql);

            this.lvRecycle.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes a UserTableInfo read from the DataRow.
                UserTableInfo uti = new UserTableInfo(m_IDBDatafile, dr);
                ListViewItem lvi = new ListViewItem(uti.TableText);
                lvi.SubItems.Add(uti.LastModifyDatetime);
                // Every item uses icon 4.
                lvi.ImageIndex = 4;
                lvi.Tag = uti;
                this.lvRecycle.Items.Add(lvi);
            }
            if (this.lvRecycle.Items.Count > 0)
            {
                // The first item is selected so there is a current item.
                this.lvRecycle.Items[0].Selected = true;
            }
        }
        
        public ucExcelGrid LoadExcelControl(EngineerInfo EnginInfo)
        {
            // The grid is created once. Later calls reuse it with its handlers.
            if (this.ExcelGrid == null)
            {
                ExcelGrid = new ucExcelGrid(EnginInfo, m_IDBLibrfile, m_IDBLocalfile, m_IDBDatafile);
                // The grid's print request is passed on through this control's PrintTable event.
                ExcelGrid.PrintTable += new EventHandler(ExcelGrid_PrintTable);
                ExcelGrid.SystemSet = SystemSet;
                // The grid is given the catalogue tree.
                ExcelGrid.TreeViewCatalogue = tvCatalogue;
                // The handler is detached before it is attached so repeated calls never attach it
                // twice.
                ExcelGrid.CreateTable -= CreateNewTable;
                ExcelGrid.CreateTable += new EventHandler<NewTableEventArgs>(CreateNewTable);
            }
            // The grid is docked and added to the panel on every call.
            ExcelGrid.Dock = DockStyle.Fill;
            panelExcelGrid.Controls.Add(ExcelGrid);
            // Each call builds a new context menu and its item fields.
            tvCatalogue.ContextMenuStrip = CreateTreeViewContextMenu();
            return ExcelGrid;
        }

        public event EventHandler PrintTable;
        void ExcelGrid_PrintTable(object sender, EventArgs e)
        {
            // The original sender is passed on.
            PrintTable?.Invoke(sender, e);
        }
        /// <summary>
        /// 保存表格数据
        /// </summary>
        public void SaveSpread()
        {
            // Saves whatever table the grid holds.
            this.ExcelGrid.SaveSpreadData();
        }
        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // Prints through the grid.
            this.ExcelGrid.Print();
        }
        /// <summary>
        /// 右键菜单显示前事件
        /// </summary>
        void MenuPopup(object sender, EventArgs e)
        {
            // With no selection, items keep their previous state.
            if (tvCatalogue.SelectedNode == null)
            {
                return;
            }
            int imageIndex = tvCatalogue.SelectedNode.ImageIndex;
            // New table and new folder are offered only on templates and checkout templates.
            this.newTable.Enabled = imageIndex == 2 || imageIndex == 14;
            this.newFolder.Enabled = imageIndex == 2 || imageIndex == 14;
            // Only user tables, checkout tables and folders can be renamed.
            this.renameTable.Enabled = imageIndex == 4 || imageIndex == 16 || imageIndex == 18;
            // Delete is offered for tables, folders and the summary kinds 6 to 12.
            if (imageIndex == 4 || imageIndex == 6 || imageIndex == 8 || imageIndex == 10 || imageIndex == 12 || imageIndex == 16 || imageIndex == 18)
            {
                deleteTable.Enabled = true;
            }
            else
            {
                deleteTable.Enabled = false;
            }
            // Export is offered only for user and checkout tables.
            this.exportTable.Enabled = (imageIndex == 4 || imageIndex == 16);
            // Template import is offered on directories, folders and tables.
            this.inputTemplet.Enabled = imageIndex == 0 || imageIndex ==18 || imageIndex == 4 || imageIndex ==16;
        }
        /// <summary>
        /// 创建右键菜单
        /// </summary>
        ContextMenuStrip CreateTreeViewContextMenu()
        {
            // Builds the menu and assigns each item to its field, which MenuPopup then enables or
            // disables.
            this.treeViewMenu = new ContextMenuStrip();
            this.treeViewMenu.ImageList = this.imageListMenu;

            this.newTable = new ToolStripMenuItem("新建表格");
            this.newTable.ImageIndex = 0;
            this.treeViewMenu.Items.Add(this.newTable);
            this.newTable.Click += new EventHandler(NewTable_Click);

            this.newFolder = new ToolStripMenuItem("新建文件夹");
            this.newFolder.ImageIndex = 4;
            this.treeViewMenu.Items.Add(this.newFolder);
            this.newFolder.Click +=new EventHandler(NewFolder_Click);

            this.line1 = new ToolStripSeparator();
            this.treeViewMenu.Items.Add(this.line1);

            this.copyTable = new ToolStripMenuItem("复制表格");
            this.copyTable.ImageIndex = 2;
            this.treeViewMenu.Items.Add(this.copyTable);
            this.copyTable.Click += new EventHandler(CopyTable_Click);

            this.pasteTable = new ToolStripMenuItem("粘贴表格");
            this.pasteTable.ImageIndex = 3;
            this.treeViewMenu.Items.Add(this.pasteTable);
            this.pasteTable.Click += new EventHandler(PasteTable_Click);

            this.renameTable = new ToolStripMenuItem("重命名");
            this.treeViewMenu.Items.Add(this.renameTable);
            this.renameTable.Click += new EventHandler(RenameTable_Click);

            this.line2 = new ToolStripSeparator();
            this.treeViewMenu.Items.Add(this.line2);

            this.deleteTable = new ToolStripMenuItem("删除");
            this.deleteTable.ImageIndex = 1;
            this.treeViewMenu.Items.Add(this.deleteTable);
            this.deleteTable.Click += new EventHandler(this.DeleteNode);

            this.line3 = new ToolStripSeparator();
            this.treeViewMenu.Items.Add(this.line3);

            this.inputTemplet = new ToolStripMenuItem("导入模板");
            this.inputTemplet.ImageIndex = 6;
            this.treeViewMenu.Items.Add(this.inputTemplet);
            this.inputTemplet.Click += new EventHandler(inputTemplet_Click);

            this.exportTable = new ToolStripMenuItem("导出表格");
            this.exportTable.ImageIndex = 7;
            this.treeViewMenu.Items.Add(this.exportTable);
            this.exportTable.Click += new EventHandler(ExportTable_Click);

            this.line4 = new ToolStripSeparator();
            this.treeViewMenu.Items.Add(this.line4);

            this.nodeExtend = new ToolStripMenuItem("展开节点");
            this.nodeExtend.ImageIndex = 10;
            this.treeViewMenu.Items.Add(this.nodeExtend);
            this.nodeExtend.Click += new EventHandler(NodeExtend_Click);

            this.nodePackup = new ToolStripMenuItem("收起节点");
            this.nodePackup.ImageIndex = 11;
            this.treeViewMenu.Items.Add(this.nodePackup);
            this.nodePackup.Click += new EventHandler(NodePackup_Click);

            // Opening runs MenuPopup each time the menu is about to show.
            this.treeViewMenu.Opening += new System.ComponentModel.CancelEventHandler(MenuPopup);
            return this.treeViewMenu;
        }

        /// <summary>
        /// These fields stay null until CreateTreeViewContextMenu runs.
        /// </summary>
        ToolStripMenuItem newTable;
        ToolStripMenuItem deleteTable;
        ToolStripMenuItem copyTable;
        ToolStripMenuItem pasteTable;
        ToolStripMenuItem renameTable;
        ToolStripMenuItem newFolder;
        ToolStripMenuItem inputTemplet;
        ToolStripMenuItem exportTable;
        ToolStripMenuItem nodeExtend;
        ToolStripMenuItem nodePackup;
        ContextMenuStrip treeViewMenu;
        ToolStripSeparator line1, line2, line3, line4;

        /// <summary>
        /// 查找模板
        /// </summary>
        public void FindTemplet()
        {
            // The dialog searches the flat list of the view shown.
            frmFindTemplet f = new frmFindTemplet(true);
            if (this.tsbGDDirectory.Text == Function.GroupDirectory)
            {
                f.TableTreeNodes = listTempletTreeNode;
            }
            else
            {
                f.TableTreeNodes = listGDGroupFileTreeNode;
            }
            // Tells the dialog whether new tables belong to the group view.
            f.IsDataPigeonhole = this.tsbGDDirectory.Text != Function.GroupDirectory;
            // The dialog calls back to create tables or to move the selection to a node.
            f.CreateTable += new EventHandler<NewTableEventArgs>(Find_CreateTable);
            f.PositionTable += new EventHandler<NewTableEventArgs>(Find_PositionTable);

            f.ShowDialog(this);
        }

        void Find_PositionTable(object sender, NewTableEventArgs e)
        {
            this.tvCatalogue.SelectedNode = e.TempletTreeNodeCollection[0];
            // Selecting first can leave SelectedNode null, so the Parent check on the left runs
            // before the null check and may throw.
            if (this.tvCatalogue.SelectedNode.Parent != null && this.tvCatalogue.SelectedNode != null)
            {
                this.tvCatalogue.SelectedNode.Parent.Expand();
            }
        }

        void Find_CreateTable(object sender, NewTableEventArgs e)
        {
            // Each returned template gets one new table. Only the last non-null result is
            // selected.
            System.Collections.Generic.List<TreeNode> tn = e.TempletTreeNodeCollection;
            TreeNode tnUserTable = null;
            foreach (TreeNode tn1 in tn)
            {
                // Name and number are derived the same way as in NewTable_Click.
                string tableText = Function.GetNewTableName2(tn1, tn1.Text);
                string number = (tn1.Nodes.Count + 1).ToString("d3");

                // Only templates, 2, and checkout templates, 14, produce a table here.
                if (tn1.ImageIndex == 2)//新建表格
                {
                    tnUserTable = this.CreateNewTableNormal(tn1,tableText, number, e.IsDataPigeonhole);
                }
                else if (tn1.ImageIndex == 14)//新建报验表
                {
                    tnUserTable = this.CreateNewTableCheckout(tn1, tableText, number, e.IsDataPigeonhole);
                }
            }
            if (tnUserTable != null)
            {
                this.tvCatalogue.SelectedNode = tnUserTable;
                this.tvCatalogue.SelectedNode.Parent.Expand();
            }
        }

        public void DeleteNode(object sender, EventArgs e)
        {
            // Same path as the context menu's delete item.
            this.DeleteTreeNode();
        }

        public void DeleteTreeNode()
        {
            // Deletes the selected table or empty folder, or hands summary nodes to Summary, after
            // asking the user.
            if (this.tvCatalogue.SelectedNode == null) return;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex == 4 || imageIndex == 16)
            {
                DialogResult dr = MessageBox.Show(this, string.Format("确实要删除表格【{0}】吗？\r\n", this.tvCatalogue.SelectedNode.Text), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr != DialogResult.Yes)
                {
                    return;
                }
                UserTableInfo uti = this.tvCatalogue.SelectedNode.Tag as UserTableInfo;
                if (uti == null) return;
                // Delete(false) is used here, and Delete(true) by the recycle bin's delete and
                // clear. The bin is reloaded afterwards so the table shows there.
                if (uti.Delete(false))
                {
                    TreeNode tvParent = null;
                    // The selection moves to the previous sibling, or else to the parent, before
                    // the node is removed.
                    if (this.tvCatalogue.SelectedNode.PrevNode != null)
                    {
                        tvParent = this.tvCatalogue.SelectedNode.PrevNode;
                    }
                    if (tvParent == null)
                    {
                        tvParent = this.tvCatalogue.SelectedNode.Parent;
                    }

                    TreeNode tv = this.tvCatalogue.SelectedNode;
                    if (tvParent != null)
                    {
                        this.tvCatalogue.SelectedNode = tvParent;
                    }
                    else
                    {
                        // With nowhere to move the selection, the grid is reset.
                        this.ExcelGrid.Reset();
                    }
                    
                    // The node leaves the flat list as well as the tree.
                    listTempletTreeNode.Remove(tv);
                    tv.Remove();
                    this.LoadUserTableRecycle();
                }
            }
            else if (imageIndex == 6)
            {
                DialogResult dr = MessageBox.Show(this, string.Format(@"确实要删除整个分部分项吗？"),
                "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.No) return;
                // Image-6 nodes are deleted through Summary, which works on the mirror tree and
                // its list.
                if (this.m_Summary == null) this.m_Summary = new Summary();
                this.m_Summary.DeleteNodeImageIndex6(this.listMyTreeNode, m_IDBDatafile, tvMyTable, this.tvCatalogue.SelectedNode);
            }
            else if (imageIndex == 8 || imageIndex == 10 || imageIndex == 12)
            {
                // Nodes of kinds 8, 10 and 12 cannot be deleted on their own.
                MessageBox.Show(this, @"请删除整个分部分项节点"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (imageIndex == 18)//用户文件夹
            {
                // Only empty folders can be deleted. Children would otherwise lose their parent.
                if (this.tvCatalogue.SelectedNode.Nodes.Count > 0)
                {
                    MessageBox.Show(this, @"文件夹内还有文件夹或表格"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The folder's Tag is used as a UserFolder without a null check.
                UserFolder uf = this.tvCatalogue.SelectedNode.Tag as UserFolder;
                if (uf.Delete())
                {
                    TreeNode tvParent = null;
                    if (this.tvCatalogue.SelectedNode.PrevNode != null)
                    {
                        tvParent = this.tvCatalogue.SelectedNode.PrevNode;
                    }
                    if (tvParent == null)
                    {
                        tvParent = this.tvCatalogue.SelectedNode.Parent;
                    }

                    TreeNode tv = this.tvCatalogue.SelectedNode;
                    if (tvParent != null)
                    {
                        this.tvCatalogue.SelectedNode = tvParent;
                    }
                    else
                    {
                        this.ExcelGrid.Reset();
                    }

                    listTempletTreeNode.Remove(tv);
                    tv.Remove();
                    // The bin is reloaded here too.
                    this.LoadUserTableRecycle();
                }
            }
        }

        public void CopyTable()
        {
            // Only user and checkout tables can be copied.
            if (this.tvCatalogue.SelectedNode.ImageIndex != 4 && this.tvCatalogue.SelectedNode.ImageIndex != 16) return;
            // Stores a reference to the record, so later changes to it are seen by the paste.
            this.copyTableInfo = this.tvCatalogue.SelectedNode.Tag as UserTableInfo;
            this.TableImageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
        }

        public void PasteTable()
        {
            // Pasting needs a copied table. The target is either a template, whose children
            // receive it, or a user table, whose siblings receive it.
            if ((this.tvCatalogue.SelectedNode.ImageIndex == 2 || this.tvCatalogue.SelectedNode.ImageIndex == 14
                || this.tvCatalogue.SelectedNode.ImageIndex == 4 || this.tvCatalogue.SelectedNode.ImageIndex == 16)
                && this.copyTableInfo != null && this.TableImageIndex != 0)
            {
                // The new record uses the copied table's own database.
                UserTableInfo userInfo = new UserTableInfo(this.copyTableInfo.IDBData);
                // The new name is derived from the target node and the copied table's text.
                string tableText = Function.GetNewTableName2(this.tvCatalogue.SelectedNode, this.copyTableInfo.TableText);
                userInfo.LibraryID = this.copyTableInfo.LibraryID;
                userInfo.TempletTableID = this.copyTableInfo.TempletTableID;
                // Under a template the parent is the template's ID. Under a table it is that
                // table's ParentNodeID, which makes the copy a sibling.
                userInfo.ParentNodeID = this.tvCatalogue.SelectedNode.Tag is TempletTable ? (this.tvCatalogue.SelectedNode.Tag as TempletTable).TempletTableID
                    : (this.tvCatalogue.SelectedNode.Tag as UserTableInfo).ParentNodeID;
                userInfo.TableText = tableText;
                // Content, stream and checkout objects are shared references with the source.
                userInfo.TableObject = this.copyTableInfo.TableObject;
                userInfo.TableObjectFileType = this.copyTableInfo.TableObjectFileType;
                userInfo.Stream = this.copyTableInfo.Stream;
                // The sort position comes from NewSortID for the same library and template.
                userInfo.SortID = this.copyTableInfo.NewSortID(userInfo.LibraryID, userInfo.TempletTableID);
                userInfo.TableType = this.copyTableInfo.TableType;
                userInfo.IsDelete = this.copyTableInfo.IsDelete;
                userInfo.LastModifyDatetime = Function.GetLongDatetime();
                userInfo.CheckoutTableObject = this.copyTableInfo.CheckoutTableObject;
                userInfo.CheckoutTableObjectFileType = this.copyTableInfo.CheckoutTableObjectFileType;
                userInfo.ImageIndex = this.copyTableInfo.ImageIndex;
                // The view flag follows the toggle text.
                userInfo.IsGroupDirectory = this.tsbGDDirectory.Text == Function.GroupDirectory ? 0 : 1;
                if (userInfo.Save() == false)
                {
                    MessageBox.Show(this, "复制表格失败!", "失败", MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    TreeNode userNormalNode = new TreeNode();
                    userNormalNode.Text = tableText;
                    userNormalNode.ImageIndex = userInfo.ImageIndex;
                    userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
                    userNormalNode.Tag = userInfo;
                    // Used for the new table's number when auto numbering is on.
                    int currentIndex = 0;
                    if (this.tvCatalogue.SelectedNode.ImageIndex == 4 || this.tvCatalogue.SelectedNode.ImageIndex == 16)
                    {
                        this.tvCatalogue.SelectedNode.Parent.Nodes.Add(userNormalNode);
                        // currentIndex is the one-based position of the new node, so it becomes
                        // the table number. The third child gives "003".
                        currentIndex = this.tvCatalogue.SelectedNode.Parent.Nodes.Count;
                    }
                    else
                    {
                        this.tvCatalogue.SelectedNode.Nodes.Add(userNormalNode);
                        currentIndex = this.tvCatalogue.SelectedNode.Nodes.Count;
                    }
                    // Selecting the new node runs AfterSelect, which loads the pasted table into
                    // the grid.
                    this.tvCatalogue.SelectedNode = userNormalNode;
                    // The number is written into the grid after the new node is selected, so it
                    // lands in the pasted table's sheet, and only for one library.
                    if (this.EngineerInfo.EngineerSet.AutoNumber)
                    {
                        if (this.m_LibraryID == "15")
                        {
                            // The "GD-" number is read from the first sheet, and SetTableNONumber
                            // writes it with its last part set to the new position.
                            string Number = Function.GetTableNOCellText(this.m_ExcelGrid.fpSpread.Sheets[0], "GD-");
                            Function.SetTableNONumber(this.m_ExcelGrid.fpSpread.Sheets[0], Number, currentIndex.ToString("d3"));
                        }
                        else if (this.m_LibraryID == "11")
                        {
                            string Number = Function.GetTableNOCellText(this.m_ExcelGrid.fpSpread.Sheets[0], "GDAQ");

                        }
                    }
                    // The pasted node joins the standard list, whatever view is shown.
                    this.listTempletTreeNode.Add(userNormalNode);
                }
            }
        }

        void CopyTable_Click(object sender, EventArgs e)
        {
            this.CopyTable();
        }

        void PasteTable_Click(object sender, EventArgs e)
        {
            this.PasteTable();
        }

        public void Rename()
        {  
            // Renames the selected table or folder in storage, then the node, after an input
            // dialog.
            int vImageIndex = this.tvCatalogue.SelectedNode.ImageIndex;

            if (vImageIndex != 4 && vImageIndex != 16 && vImageIndex !=18) return;
            // The dialog opens with the current text.
            frmInput form = new frmInput("重命名", this.tvCatalogue.SelectedNode.Text);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (this.tvCatalogue.SelectedNode.ImageIndex == 18)
            {
                UserFolder uf = this.tvCatalogue.SelectedNode.Tag as UserFolder;
                // The node text changes only when the folder update succeeds.
                if (uf.UpdateFolderText(form.ReturnText))
                {
                    this.tvCatalogue.SelectedNode.Text = form.ReturnText;
                }
            }
            else if (this.tvCatalogue.SelectedNode.ImageIndex == 4 || this.tvCatalogue.SelectedNode.ImageIndex == 16)
            {
                UserTableInfo userInfo = this.tvCatalogue.SelectedNode.Tag as UserTableInfo;
                // The record takes the new text before the update is tried.
                userInfo.TableText = form.ReturnText;
                if (userInfo.UpdateTableName() == false)
                {
                    MessageBox.Show(this, "重命名失败!", "失败", MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.tvCatalogue.SelectedNode.Text = userInfo.TableText;
                }
            }
        }

        void RenameTable_Click(object sender, EventArgs e)
        {
            this.Rename();
        }

        void NewFolder_Click(object sender, EventArgs e)
        {
            this.NewFolder();
        }

        public void NewFolder()
        {
            // Creates a folder under the selected template after asking for its name.
            frmInput form = new frmInput("新建文件夹", "文件夹");
            if (form.ShowDialog(this) != DialogResult.OK) return;
            // The Tag is used as a TempletTable, so the selection must be a template. The menu
            // offers this item only on images 2 and 14.
            TempletTable tableTemplet = this.tvCatalogue.SelectedNode.Tag as TempletTable;
            UserFolder uf = new UserFolder(this.m_IDBDatafile);
            uf.LibraryID = m_LibraryID;
            // The template's ID is stored as ParentFolderID, which LoadTempletTree compares with
            // TempletTableID for top-level folders.
            uf.ParentFolderID = tableTemplet.TempletTableID;
            uf.FolderText = form.ReturnText;
            uf.ImageIndex = 18;
            // The folder's SortID is the zero-based position it takes at the end of the selected
            // node's children.
            uf.SortID = this.tvCatalogue.SelectedNode.Nodes.Count;

            if (uf.Save() == false)
            {
                MessageBox.Show(this.ParentForm, "添加目录失败!", "错误", MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Name holds the FolderID, which the drag-drop ancestor check compares.
                TreeNode tvFolder = new TreeNode()
                {
                    Text = uf.FolderText,
                    ImageIndex = 18,
                    SelectedImageIndex = 19,
                    Name = uf.FolderID,
                    Tag = uf
                };
                this.tvCatalogue.SelectedNode.Nodes.Add(tvFolder);
                this.listTempletTreeNode.Add(tvFolder);
            }
        }

        void inputTemplet_Click(object sender, EventArgs e)
        {
            // The parent is captured before InputTemplet, which may change the selection.
            TreeNode tnParent = this.tvCatalogue.SelectedNode;
            // The grid imports a template and returns its node, or null when nothing was imported.
            TreeNode tn = this.ExcelGrid.InputTemplet(this.tvCatalogue.SelectedNode,
                this.m_IDBDatafile, this.m_IDBLibrfile,this.SystemSet.SaveAsETCDefaultPath);
            if (tn != null)
            {
                tnParent.Nodes.Add(tn);
                this.listTempletTreeNode.Add(tn);
                this.tvCatalogue.SelectedNode = tn;
            }
        }

        private void ExportTable_Click(object sender, EventArgs e)
        {
            // Export needs full rights. The file name is the text between the first and second
            // spaces of the node text, or the whole text when it has no space.
            if (!Function.IsRightFull(UserRight)) return;
            // Only user and checkout tables can be exported.
            if (this.tvCatalogue.SelectedNode.ImageIndex == 4 || this.tvCatalogue.SelectedNode.ImageIndex == 16)
            {
                string fileName = this.tvCatalogue.SelectedNode.Text;
                if (fileName.Contains(" "))
                {
                    // For "A B C", IndexOf gives 1, the cut leaves " B C", trimming gives "B C",
                    // and the second cut gives "B".
                    fileName = fileName.Substring(fileName.IndexOf(" "), fileName.Length - fileName.IndexOf(" ")).Trim();
                    if (fileName.Contains(" "))
                    {
                        fileName = fileName.Substring(0, fileName.IndexOf(" ")).Trim();
                    }
                }
                ExcelGrid.Export(fileName);
            }
        }

        public void TableMovein()
        {
            // Moves the selected table or folder into its previous sibling, which becomes its
            // parent, in storage and in the tree.
            if (this.tvCatalogue.SelectedNode == null) return;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex != 4 && imageIndex != 16 && imageIndex != 18)
            {
                return;
            }
            // Without a previous sibling there is no node to move into.
            if (this.tvCatalogue.SelectedNode.PrevNode == null)
            {
                return;
            }
            TreeNode tn = this.tvCatalogue.SelectedNode.PrevNode;
            // The move-in stops only when the previous sibling is a normal user table. Any other
            // kind becomes the new parent.
            if (tn.ImageIndex == 4 && tn.ImageIndex != 16)
            {
                return;
            }
            TreeNode tn2 = this.tvCatalogue.SelectedNode;
            // The new parent's ID comes through IData, so the sibling's Tag must implement it.
            string sParentNodeID = (tn.Tag as IData).GetNodeID();
            IUserData td = tn2.Tag as IUserData;
            td.UpdateParentNodeID(sParentNodeID);
            // SortID is the child count before the insert: with three children it becomes 3 and
            // the node is the fourth child.
            td.UpdateSortID(tn.Nodes.Count);
            tn2.Remove();
            tn.Nodes.Insert(tn.Nodes.Count, tn2);
        }

        public void TableMoveout()
        {
            // Moves the selected table or folder up one level to the end of its grandparent's
            // children.
            if (this.tvCatalogue.SelectedNode == null) return;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex != 4 && imageIndex != 16 && imageIndex != 18)
            {
                return;
            }
            // A grandparent is needed to move into.
            if (this.tvCatalogue.SelectedNode.Parent == null || this.tvCatalogue.SelectedNode.Parent.Parent == null)
            {
                return;
            }
            TreeNode tn = this.tvCatalogue.SelectedNode;
            TreeNode tnParent = this.tvCatalogue.SelectedNode.Parent.Parent;
            TreeNode tnn = this.tvCatalogue.SelectedNode;
            // Holds the SortID that the next sibling takes, starting with the moved node's own.
            int currentIndex = (tnn.Tag as IUserData).SortID;
            int nextIndex = -1;
            // The later siblings move up one SortID each before the node leaves: each takes the
            // SortID of the one before it, closing the gap.
            while (tnn.NextNode != null)
            {
                nextIndex = (tnn.NextNode.Tag as IUserData).SortID;
                (tnn.NextNode.Tag as IUserData).UpdateSortID(currentIndex);
                currentIndex = nextIndex;
                tnn = tnn.NextNode;
            }

            this.tvCatalogue.SelectedNode.Remove();
            tnParent.Nodes.Insert(tnParent.Nodes.Count, tn);
            IUserData td = tn.Tag as IUserData;
            IData tp = tnParent.Tag as IData;
            td.UpdateParentNodeID(tp.GetNodeID());
            // The moved node goes to the end of its grandparent, with SortID equal to the new
            // child count.
            td.UpdateSortID(tnParent.Nodes.Count);
        }

        public void TableUp()
        {
            // Swaps the selected table or folder with its previous sibling in the tree and in
            // storage.
            if (this.tvCatalogue.SelectedNode == null) return;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex != 4 && imageIndex != 16 && imageIndex != 18)
            {
                return;
            }
            if (this.tvCatalogue.SelectedNode.PrevNode != null)
            {
                // Selection events are paused while the nodes are swapped so the grid is not
                // reloaded twice. Both SortIDs are then swapped in storage, and SwitchNumber swaps
                // the table numbers.
                tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);
                TreeNode nUp = this.tvCatalogue.SelectedNode.PrevNode;
                // The node goes to the previous sibling's index, so the two trade places.
                int Index = nUp.Index;
                TreeNode nDown = this.tvCatalogue.SelectedNode;
                TreeNode nParent = this.tvCatalogue.SelectedNode.Parent;
                this.tvCatalogue.SelectedNode.Remove();
                // A root-level node is moved within tvCatalogue.Nodes itself.
                if (nParent == null) 
                    this.tvCatalogue.Nodes.Insert(Index, nDown);
                else
                    nParent.Nodes.Insert(Index, nDown);
                // The moved node is selected again while AfterSelect is detached.
                this.tvCatalogue.SelectedNode = nDown;
                IData td = nUp.Tag as IData;
                IData td2 = nDown.Tag as IData;
                // The two stored SortIDs are swapped through a temporary.
                int a = td.SortID;
                td.UpdateSortID(td2.SortID);
                td2.UpdateSortID(a);
                // SwitchNumber swaps the table numbers of the two records.
                fpSpreadForm f = new fpSpreadForm(this.UserRight);
                f.SwitchNumber(td, td2);
                // A method-group delegate equals the one removed above, so one subscription is
                // restored.
                tvCatalogue.AfterSelect += tvCatalogue_AfterSelect;
            }
        }

        public void TableDown()
        {
            // Mirror of TableUp: swaps the selected node with its next sibling.
            if (this.tvCatalogue.SelectedNode == null) return;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex != 4 && imageIndex != 16 && imageIndex != 18)
            {
                return;
            }
            if (this.tvCatalogue.SelectedNode.NextNode != null)
            {
                tvCatalogue.AfterSelect -= new TreeViewEventHandler(tvCatalogue_AfterSelect);
                TreeNode nDown = this.tvCatalogue.SelectedNode.NextNode;
                int Index = nDown.Index;
                TreeNode nUp = this.tvCatalogue.SelectedNode;
                TreeNode nParent = this.tvCatalogue.SelectedNode.Parent;
                this.tvCatalogue.SelectedNode.Remove();
                if (nParent == null)
                {
                    this.tvCatalogue.Nodes.Insert(Index, nUp);
                }
                else
                {
                    nParent.Nodes.Insert(Index, nUp);
                }
                this.tvCatalogue.SelectedNode = nUp;
                // The records are used through IUserData here, where TableUp uses IData.
                IUserData td = nDown.Tag as IUserData;
                IUserData td2 = nUp.Tag as IUserData;
                int a = td.SortID;
                td.UpdateSortID(td2.SortID);
                td2.UpdateSortID(a);
                fpSpreadForm f = new fpSpreadForm(this.UserRight);
                f.SwitchNumber(td, td2);
                tvCatalogue.AfterSelect += new TreeViewEventHandler(tvCatalogue_AfterSelect);
            }
        }
        private void tsbMoveinTable_Click(object sender, EventArgs e)
        {
            this.TableMovein();
        }

        private void tsbMoveoutTable_Click(object sender, EventArgs e)
        {
            this.TableMoveout();
        }

        private void tsbUp_Click(object sender, EventArgs e)
        {
            this.TableUp();
        }

        private void tsbDown_Click(object sender, EventArgs e)
        {
            this.TableDown();
        }

        private void NodePackup_Click(object sender, EventArgs e)
        {
            if (this.tvCatalogue.SelectedNode == null)
            {
                return;
            }
            // The flag stops BeforeCollapse from cancelling this collapse.
            this.bIsManual = true;
            this.tvCatalogue.SelectedNode.Collapse();
            this.bIsManual = false;
        }

        private void NodeExtend_Click(object sender, EventArgs e)
        {
            // The flag is raised around the expand for the same reason. A selection is required.
            this.bIsManual = true;
            this.tvCatalogue.SelectedNode.Expand();
            this.bIsManual = false;
        }       

        private void tvMyTable_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only tables, checkout and summary kinds jump to the catalogue.
            if (e.Node.ImageIndex == 4 || e.Node.ImageIndex == 16 || e.Node.ImageIndex == 14 || e.Node.ImageIndex == 6 || e.Node.ImageIndex == 8 || e.Node.ImageIndex == 10 || e.Node.ImageIndex == 12)
            {
                // When the mirror node's Tag is a catalogue TreeNode, selecting it there opens
                // that table.
                this.tvCatalogue.SelectedNode = e.Node.Tag as TreeNode;
            }
        }

        private void tsbMyTable_Click(object sender, EventArgs e)
        {
            // Turning the view on rebuilds the mirror tree before showing it.
            if (tsbMyTable.CheckState == CheckState.Unchecked)
            {
                tsbMyTable.CheckState = CheckState.Checked;
                this.SearchUserTable();
            }
            else
            {
                tsbMyTable.CheckState = CheckState.Unchecked;
            }
            // The catalogue and the mirror tree swap visibility on every click.
            tvCatalogue.Visible = !tvCatalogue.Visible;
            tvMyTable.Visible = !tvMyTable.Visible;
        }

        public void SearchUserTable()
        {
            // Builds tvMyTable, a mirror tree of the user tables in the view shown together with
            // their chain of ancestors.
            List<TreeNode> temp = null;
            if (this.tsbGDDirectory.Text == Function.GroupDirectory)
            {
                temp = listTempletTreeNode;
            }
            else if (this.tsbGDDirectory.Text == Function.StandardDirectory)
            {
                temp = listGDGroupFileTreeNode;
            }
            // A toggle text that matches neither view leaves the mirror tree unchanged.
            if (temp == null) return;
            // Keeps user, checkout and summary-kind nodes. The double negation is true for image
            // 4, 16, 6, 8 or 10, and 12 is added separately.
            List<TreeNode> listTreeNode = temp.FindAll(node =>
                !(node.ImageIndex != 4 && node.ImageIndex != 16 &&
                node.ImageIndex != 6 && node.ImageIndex != 8 && node.ImageIndex != 10) || node.ImageIndex == 12);
            // The mirror tree and its list are emptied before rebuilding.
            tvMyTable.Nodes.Clear();
            listMyTreeNode.Clear();
            foreach (TreeNode nodeUserTable in listTreeNode)
            {
                TreeNode tnTemp = null;
                TreeNode tnTempParent = null;
                TreeNode tnNodeTempParent = null;
                bool blIsAdd = false;
                TreeNode tn = nodeUserTable;
                // Climbs from each table towards the root, copying nodes until it reaches an
                // ancestor already copied into the mirror tree, then grafts the copied chain
                // there. Summary nodes, image 6, are put first and carry their whole subtree.
                for (; tn.Parent != null; tn = tn.Parent)
                {
                    // Copied ancestors are matched by Name, so nodes need unique Names for the
                    // graft to land in the right place.
                    tnTempParent = listMyTreeNode.Find(n => n.Name == tn.Parent.Name);
                    if (tnTempParent != null)
                    {
                        if (tnTemp == null)
                        {
                            tnTemp = Function.CopyNode(tn);
                            listMyTreeNode.Add(tnTemp);
                            if (tnTemp.ImageIndex == 6)
                            {
                                tnTempParent.Nodes.Insert(0, tnTemp);
                                Function.CopySubTreeNode(tn, tnTemp);
                            }
                            else
                            {
                                tnTempParent.Nodes.Add(tnTemp);
                            }
                        }
                        else
                        {
                            tnNodeTempParent = Function.CopyNode(tn);
                            listMyTreeNode.Add(tnNodeTempParent);
                            tnNodeTempParent.Nodes.Add(tnTemp);
                            listMyTreeNode.Add(tnTemp);
                            tnTempParent.Nodes.Add(tnNodeTempParent);
                            tnTemp = tnNodeTempParent;
                        }
                        blIsAdd = true;
                        break;
                    }
                    else
                    {
                        if (tnTemp == null)
                        {
                            tnTemp = Function.CopyNode(tn);
                        }
                        else
                        {
                            tnNodeTempParent = Function.CopyNode(tn);
                            listMyTreeNode.Add(tnNodeTempParent);
                            tnNodeTempParent.Nodes.Add(tnTemp);
                            listMyTreeNode.Add(tnTemp);
                            tnTemp = tnNodeTempParent;
                        }
                    }
                }
                // When no copied ancestor was found, the top node reached becomes a new root in
                // the mirror tree, but only if it has not been added before.
                if (!blIsAdd && tnNodeTempParent != null)
                {
                    TreeNode tempLastTreeNode = listMyTreeNode.Find(n => n.Name == tn.Name);
                    if (tempLastTreeNode == null)
                    {
                        tempLastTreeNode = Function.CopyNode(tn);
                        listMyTreeNode.Add(tempLastTreeNode);
                        tempLastTreeNode.Nodes.Add(tnNodeTempParent);
                        tvMyTable.Nodes.Add(tempLastTreeNode);
                    }
                }
            }
            // The mirror tree is sorted, then fully expanded.
            Function.SoftTreeView(tvMyTable);
            tvMyTable.ExpandAll();
        }

        private void tsmiRestore_Click(object sender, EventArgs e)
        {
            // Puts the selected recycled tables back in storage and under their templates.
            if (this.lvRecycle.SelectedItems == null || this.lvRecycle.SelectedItems.Count == 0) return;
            List<int> listIndex = new List<int>();
            foreach (int index in this.lvRecycle.SelectedIndices)
            {
                listIndex.Add(index);
            }
            // Indices are handled from highest to lowest, so removing an item never shifts the
            // index of one not handled yet.
            listIndex.Reverse();
            int ii = 0;
            for (int i = 0; i < listIndex.Count; i++)
            {
                ii = listIndex[i];
                UserTableInfo uti = this.lvRecycle.Items[ii].Tag as UserTableInfo;
                // An item stays in the list when Restore fails.
                if (uti.Restore())
                {
                    this.lvRecycle.Items.RemoveAt(ii);
                    TreeNode userNormalNode = new TreeNode();
                    userNormalNode.Text = uti.TableText;
                    userNormalNode.Tag = uti;
                    userNormalNode.ImageIndex = uti.ImageIndex;
                    userNormalNode.SelectedImageIndex = userNormalNode.ImageIndex + 1;
                    List<TreeNode> tnColleciton;
                    // The table returns to the view it was saved in, standard or group.
                    if (uti.IsGroupDirectory == 0)
                    {
                        tnColleciton = listTempletTreeNode;
                    }
                    else
                    {
                        tnColleciton = this.ListGDGroupFileTreeNode;
                    }
                    // A restored table is put back under the template node with the same
                    // TempletTableID in the view it belongs to. If none is found, it is restored
                    // in storage but not shown.
                    foreach (TreeNode tn in tnColleciton)
                    {
                        TempletTable tt = tn.Tag as TempletTable;
                        if (tt == null) continue;
                        if (tt.TempletTableID == uti.TempletTableID)
                        {
                            tn.Nodes.Add(userNormalNode);
                            tnColleciton.Add(userNormalNode);
                            break;
                        }
                    }
                }
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected recycled tables for good after asking.
            if (this.lvRecycle.SelectedItems == null || this.lvRecycle.SelectedItems.Count == 0) return;
            DialogResult dr = MessageBox.Show(this, "确实要删除所选择的表格吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr != DialogResult.Yes) return;
            List<int> listIndex = new List<int>();
            foreach (int index in this.lvRecycle.SelectedIndices)
            {
                listIndex.Add(index);
            }
            listIndex.Reverse();
            int ii = 0;
            for (int i = 0; i < listIndex.Count; i++)
            {
                ii = listIndex[i];
                UserTableInfo uti = this.lvRecycle.Items[ii].Tag as UserTableInfo;
                // Delete(true) is the recycle bin's delete. A failing item stays listed.
                if (uti.Delete(true))
                {
                    this.lvRecycle.Items.RemoveAt(ii);
                }
            }
        }

        private void tsmiClear_Click(object sender, EventArgs e)
        {
            // Deletes every table in the bin after asking.
            int iCount = this.lvRecycle.Items.Count;
            if (iCount == 0) return;
            DialogResult dr = MessageBox.Show(this, "确实要清空回收站吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr != DialogResult.Yes) return;
            // The loop runs backwards so each RemoveAt leaves the remaining lower indices valid.
            for (int i = iCount - 1; i >= 0; i--)
            {
                UserTableInfo uti = this.lvRecycle.Items[i].Tag as UserTableInfo;
                if (uti.Delete(true))
                {
                    this.lvRecycle.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Where the mouse was last pressed on the tree. DoubleClick uses it to find the node.
        /// </summary>
        private System.Drawing.Point tvPoint;

        private void tvCatalogue_MouseDown(object sender, MouseEventArgs e)
        {
            // Client coordinates from the mouse event.
            tvPoint = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// A click inside a node's label sets tmpBool, so the next expand or collapse from that
        /// click is cancelled. A plain click then selects without toggling.
        /// </summary>
        private void tvCatalogue_Click(object sender, EventArgs e)
        {
            // The node under the cursor, in client coordinates.
            object obj = tvCatalogue.GetNodeAt(tvCatalogue.PointToClient(System.Windows.Forms.Cursor.Position));
            if (obj != null)
            {
                 if ((obj as TreeNode).Bounds.Contains(this.tvCatalogue.PointToClient(Cursor.Position)))
                 {
                     tmpBool = true;
                 }
            }
        }

        private void tvCatalogue_DoubleClick(object sender, EventArgs e)
        {
            // The node at the last mouse-down point, not at the current cursor.
            TreeNode treeNode = tvCatalogue.GetNodeAt(this.tvPoint);
            if (treeNode == null) return;
            // Double-clicks outside the label bounds, for example on the expand glyph, do not
            // create a table.
            if (this.tvPoint.X < treeNode.Bounds.Left || this.tvPoint.X > treeNode.Bounds.Right)
            {
                return;
            }
            // A double-click on a label creates a new table as if the menu item were used.
            this.CreateNewTable();
        }

        /// <summary>
        /// Menu-driven collapses set bIsManual and skip the cancel. The flag is cleared after one
        /// use either way.
        /// </summary>
        private void tvCatalogue_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Without bIsManual, a pending label click cancels this collapse and is then used up.
            if (!this.bIsManual)
            {
                if (tmpBool) e.Cancel = tmpBool;
                tmpBool = false;
            }
        }

        /// <summary>
        /// Same rule as BeforeCollapse, for expanding.
        /// </summary>
        private void tvCatalogue_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (!this.bIsManual)
            {
                if (tmpBool) e.Cancel = tmpBool;
                tmpBool = false;
            }
        }

        private void tsbSave2Example_Click(object sender, EventArgs e)
        {
            // Saves the grid's current table as a named example in the local database.
            frmInput form = new frmInput("保存为范例", "范例");
            if (form.ShowDialog(this.ParentForm) != DialogResult.OK) return;
            // The spread's Tag is cleared while saving and then restored, so the saved example
            // carries no table identity. The restored Tag then supplies the TempletTableID.
            object oldTa = this.ExcelGrid.fpSpread.Tag;
            this.ExcelGrid.fpSpread.Tag = null;
            // The first sheet is made active, so the example opens on it.
            this.ExcelGrid.fpSpread.ActiveSheetIndex = 0;
            // The spread is saved to a temporary file first, and its bytes become the example.
            string fileName = Function.GetTempFileName(TableObjectFileType.SpreadSheet,"");
            this.ExcelGrid.fpSpread.Save(fileName,false);
            this.ExcelGrid.fpSpread.Tag = oldTa;
            LocalExample le = new LocalExample(this.m_IDBLocalfile);
            le.ExampleText = form.ReturnText;
            le.LibraryID = this.m_LibraryID;
            // The restored Tag must be a UserTableInfo, since its TempletTableID is read directly.
            le.ExampleTempletTableID = (this.ExcelGrid.fpSpread.Tag as UserTableInfo).TempletTableID;
            // The file bytes are compressed, as user tables are.
            le.ExampleTableObject = Function.Compress(
                Function.File2ByteArray(fileName));
            le.ExampleTableObjectFileType = TableObjectFileType.SpreadSheet;
            if (le.Save())
            {
                // After a successful save the example button is shown and enabled if it was
                // hidden.
                if (!this.tsbExample.Visible)
                {
                    this.tsbExample.Enabled = true;
                    this.tsbExample.Visible = true;
                }
            }
            else
            {
                MessageBox.Show(this, "保存范例失败，请稍后再试!", "失败", MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // The temp file is removed whether or not saving the example worked. Delete
                // failures are ignored.
                System.IO.File.Delete(fileName);
            }
            catch
            { }
        }

        private void tsbExample_Click(object sender, EventArgs e)
        {
            // Opens the example dialog for the selected template or for the parent of the selected
            // table.
            TreeNode parentNode = null;
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            if (imageIndex == 2 || imageIndex == 14 || imageIndex == 20)
            {
                parentNode = this.tvCatalogue.SelectedNode;
            }
            else if (imageIndex == 4 || imageIndex == 16)
            {
                parentNode = this.tvCatalogue.SelectedNode.Parent;
            }
            // Other node kinds do nothing.
            if (parentNode == null) return;
            frmExample eform = new frmExample(this.m_IDBLocalfile, parentNode);
            eform.TopMost = true;
            eform.TopLevel = true;
            // Applying an example fills the open table, and a new-example request goes through
            // CreateNewTable.
            eform.Apply2Table += new EventHandler<NewExampleTableEventArgs>(ExampleApply2Table);
            eform.NewExampleTable += new EventHandler<NewTableEventArgs>(NewExampleTable);
            eform.Show(this.ParentForm);
        }

        void NewExampleTable(object sender, NewTableEventArgs e)
        {
            // Same path as the other new-table requests, with IsExample taken from the dialog's
            // args.
            this.CreateNewTable(sender,e);
        }

        void ExampleApply2Table(object sender, NewExampleTableEventArgs e)
        {
            // Fills the empty cells of the open table from the example, after the user picks Apply
            // in the dialog.
            int imageIndex = this.tvCatalogue.SelectedNode.ImageIndex;
            frmExample eform = sender as frmExample;
            if (imageIndex == 2 || imageIndex == 14 || imageIndex == 20)
            {
                MessageBox.Show(eform, "请选择用户表格，再将范例应用到用户表格", 
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            else if (imageIndex == 4 || imageIndex == 16)
            {
                try
                {
                    // The dialog's apply button is disabled until the work ends.
                    eform.tsbApply2Table.Enabled = false ;
                    this.Cursor = Cursors.WaitCursor ;
                    Cell cell = null;
                    for (int i = 0; i < this.ExcelGrid.fpSpread.Sheets.Count; i++)
                    {
                        // The report-check sheet is skipped. Only empty cells or blank date cells
                        // in the other sheets take example values.
                        if (this.ExcelGrid.fpSpread.Sheets[i].SheetName == "报验表") continue;
                        // The scan limit is the larger of the last data and last style row or
                        // column, both included.
                        int iN = Math.Max(this.ExcelGrid.fpSpread.Sheets[i].GetLastNonEmptyRow(NonEmptyItemFlag.Data),
                            this.ExcelGrid.fpSpread.Sheets[i].GetLastNonEmptyRow(NonEmptyItemFlag.Style));
                        int ij = Math.Max(this.ExcelGrid.fpSpread.Sheets[i].GetLastNonEmptyColumn(NonEmptyItemFlag.Data),
                            this.ExcelGrid.fpSpread.Sheets[i].GetLastNonEmptyColumn(NonEmptyItemFlag.Style));
                        for (int j = 0; j <= iN; j++)
                        {
                            for (int k = 0; k <= ij; k++)
                            {
                                cell = this.ExcelGrid.fpSpread.Sheets[i].Cells[j, k];
                                if (cell.Text.Trim() == string.Empty || cell.Text.Trim() == "年  月  日")
                                {
                                    // The dialog writes the example's value for this cell and
                                    // sheet index.
                                    eform.SetText(cell, i);
                                }
                                // Jumps past merged cells, so a cell spanning 3 columns moves k
                                // ahead by 2 plus the loop's 1.
                                k = k + cell.ColumnSpan - 1;
                            }
                        }
                    }
                    MessageBox.Show(eform, "范例应用到用户表格已完成.", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch(Exception ex)
                {
                    Log.GetInstance().Error(ex);
                }
                finally
                {
                    eform.tsbApply2Table.Enabled = true;
                    this.Cursor = Cursors.Default ;
                }
            }
        }

        public void CheckExample(string TempletTableID)
        {
            // Counts the template's examples in the local database, with the ID quoted through
            // SqlText.
            object o = m_IDBLocalfile.GetSingle(string.Format("select count(*) from LocalExample where TempletTableID='{0}'",
                SqlText(TempletTableID)));
            // Only shows the example button when examples exist and never hides it. Hiding is done
            // in AfterSelect. The Tag keeps the template ID for the example dialog.
            if (o.ToString() != "0") this.tsbExample.Visible = true;
            this.tsbExample.Tag = TempletTableID;
        }

        /// <summary>
        /// Sets toolbar visibility by node image index. Only user tables, 4, and checkout tables,
        /// 16, get the editing buttons. Summary kinds 6 to 14 show the summary button. Any other
        /// index leaves every button as it was.
        /// </summary>
        public void JudgeEnabledVisible(int NodeImageIndex, ToolStripButton tsbSummary, ToolStripButton tsbCheckoutTable,
            ToolStripButton tsbOriginalRecord, ToolStripButton tsbJudge, ToolStripButton tsbInputFile, ToolStripButton tsbSave2Example,
            ToolStripButton tsbExportTable, ToolStripSeparator tss1, ToolStripButton tsbAddRow, ToolStripButton tsbDeleteRow,
            ToolStripButton tsbAddColumn, ToolStripButton tsbDeleteColumn)
        {
            if (NodeImageIndex == 0)
            {
                // Image 0: every button and the separator are hidden and disabled.
                tsbSummary.Visible = false;
                tsbSummary.Enabled = false;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 2)
            {
                // Image 2: the same as 0, everything hidden.
                tsbSummary.Visible = false;
                tsbSummary.Enabled = false;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 4)
            {
                // Image 4: summary, checkout, original record and judge are hidden, and file
                // input, example, export and the row and column buttons are shown.
                tsbSummary.Visible = false;
                tsbSummary.Enabled = false;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = true;
                tsbInputFile.Enabled = true;
                tsbSave2Example.Visible = true;
                tsbSave2Example.Enabled = true;
                tsbExportTable.Visible = true;
                tsbExportTable.Enabled = true;
                tss1.Visible = true;
                tsbAddRow.Visible = true;
                tsbAddRow.Enabled = true;
                tsbDeleteRow.Visible = true;
                tsbDeleteRow.Enabled = true;
                tsbAddColumn.Visible = true;
                tsbAddColumn.Enabled = true;
                tsbDeleteColumn.Visible = true;
                tsbDeleteColumn.Enabled = true;
            }
            else if (NodeImageIndex == 6)
            {
                // Images 6, 8, 10 and 12 set the same states: only the summary button is shown.
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 8)
            {
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 10)
            {
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 12)
            {
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 14)
            {
                // Image 14: summary is shown, and original record and judge are shown but
                // disabled.
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = true;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = true;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 16)
            {
                // Image 16: every button and the separator are shown and enabled.
                tsbSummary.Visible = true;
                tsbSummary.Enabled = true;
                tsbCheckoutTable.Visible = true;
                tsbCheckoutTable.Enabled = true;
                tsbOriginalRecord.Visible = true;
                tsbOriginalRecord.Enabled = true;
                tsbJudge.Visible = true;
                tsbJudge.Enabled = true;
                tsbInputFile.Visible = true;
                tsbInputFile.Enabled = true;
                tsbSave2Example.Visible = true;
                tsbSave2Example.Enabled = true;
                tsbExportTable.Visible = true;
                tsbExportTable.Enabled = true;
                tss1.Visible = true;
                tsbAddRow.Visible = true;
                tsbAddRow.Enabled = true;
                tsbDeleteRow.Visible = true;
                tsbDeleteRow.Enabled = true;
                tsbAddColumn.Visible = true;
                tsbAddColumn.Enabled = true;
                tsbDeleteColumn.Visible = true;
                tsbDeleteColumn.Enabled = true;
            }
            else if (NodeImageIndex == 18)
            {
                // Image 18: everything is hidden, as for 0.
                tsbSummary.Visible = false;
                tsbSummary.Enabled = false;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
            else if (NodeImageIndex == 20)
            {
                // Image 20: everything is hidden, as for 0.
                tsbSummary.Visible = false;
                tsbSummary.Enabled = false;
                tsbCheckoutTable.Visible = false;
                tsbCheckoutTable.Enabled = false;
                tsbOriginalRecord.Visible = false;
                tsbOriginalRecord.Enabled = false;
                tsbJudge.Visible = false;
                tsbJudge.Enabled = false;
                tsbInputFile.Visible = false;
                tsbInputFile.Enabled = false;
                tsbSave2Example.Visible = false;
                tsbSave2Example.Enabled = false;
                tsbExportTable.Visible = false;
                tsbExportTable.Enabled = false;
                tss1.Visible = false;
                tsbAddRow.Visible = false;
                tsbAddRow.Enabled = false;
                tsbDeleteRow.Visible = false;
                tsbDeleteRow.Enabled = false;
                tsbAddColumn.Visible = false;
                tsbAddColumn.Enabled = false;
                tsbDeleteColumn.Visible = false;
                tsbDeleteColumn.Enabled = false;
            }
        }

        private void tsbAddRow_Click(object sender, EventArgs e)
        {
            // Both add buttons call AddRowColumn. The selection decides whether a row or a column
            // is added.
            this.AddRowColumn(ExcelGrid.fpSpread);
        }

        private void tsbDeleteRow_Click(object sender, EventArgs e)
        {
            // Removes the active sheet's active row.
            ExcelGrid.fpSpread.ActiveSheet.ActiveRow.Remove();
        }

        private void tsbAddColumn_Click(object sender, EventArgs e)
        {
            this.AddRowColumn(ExcelGrid.fpSpread);
        }

        private void tsbDeleteColumn_Click(object sender, EventArgs e)
        {
            // Removes the active sheet's active column.
            ExcelGrid.fpSpread.ActiveSheet.ActiveColumn.Remove();
        }

        private void AddRowColumn(FpSpread spread)
        {
            // Works on the active sheet's selections.
            SheetView sheetView = spread.ActiveSheet;
            FarPoint.Win.Spread.Model.CellRange[] cell = sheetView.GetSelections();
            // A whole-row selection reports Column -1 and a whole-column selection reports Row -1.
            // A plain cell range adds nothing.
            if (cell.Length == 1)
            {
                if (cell[0].Column == -1)
                {
                    // Add grows the sheet by the row it inserts at the selected row.
                        sheetView.Rows.Add(cell[0].Row,1);
                }
                else if (cell[0].Row == -1)
                {
                        // Adds one column at the selected column.
                        sheetView.Columns.Add(cell[0].Column,1);
                }
            }
            else
            {
                // The message has no owner window.
                MessageBox.Show("添加行列操作不支持多个选择区域，请选择单个区域再试.");
            }
        }

        private void tsbGDDirectory_Click(object sender, EventArgs e)
        {
            // The my-table view is switched off first, so the catalogue is visible after the
            // switch.
            if (this.tsbMyTable.CheckState == CheckState.Checked)
            {
                this.tsbMyTable_Click(this, EventArgs.Empty);
            }
            this.tvCatalogue.Nodes.Clear();
            // The button text holds the name of the view to switch to. Clicking builds the other
            // tree and swaps the text.
            if (this.tsbGDDirectory.Text == Function.GroupDirectory)
            {
                // Builds the group directory tree and shows its root.
                this.tvCatalogue.Nodes.Add(this.GetGDGroupFileDirectory());
                this.tsbGDDirectory.Text = Function.StandardDirectory;
                // The root is expanded by timerGroupFile one second later, after the tree has been
                // shown.
                this.timerGroupFile.Enabled = true;
            }
            else if (this.tsbGDDirectory.Text == Function.StandardDirectory)
            {
                //全国统一模板
                this.LoadTempletTree("15");
                this.tsbGDDirectory.Text = Function.GroupDirectory;
            }
            // The recycle bin is reloaded, since it lists only the view shown.
            this.LoadUserTableRecycle();
        }

        private void timerGroupFile_Tick(object sender, EventArgs e)
        {
            // One-shot timer, like timerExpand.
            timerGroupFile.Enabled = false;
            if (this.tvCatalogue.Nodes.Count > 0)
            {
                this.tvCatalogue.Nodes[0].Expand();
            }
        }
        
        private TreeNode GetGDGroupFileDirectory()
        {
            // Loads the group view's user tables into the shared list, replacing the standard
            // view's rows.
            this.m_ListAllUserTable = this.GetAllUserTable(true);
            // Root and list are reset so the tree is built from scratch.
            this.m_GDGroupFileRootTreeNode = null;
            this.listGDGroupFileTreeNode.Clear();
            // The group directory is read for library 15 only, ordered by parent then SortID.
            string sSQL = @"select * from TempletDirectory where LibraryID=15 order by ParentTempletDirectoryID asc,SortID asc";
            DataTable dt = this.m_IDBLibrfile.Query(sSQL);
            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes a TempletDirectory read from the library database.
                TempletDirectory td = new TempletDirectory(this.m_IDBLibrfile, dr);
                //工卷目录有且只有一个根目录
                if (this.m_GDGroupFileRootTreeNode == null)
                {
                    this.m_GDGroupFileRootTreeNode = new TreeNode(td.DirectoryText);
                    this.m_GDGroupFileRootTreeNode.Tag = td;
                    this.m_GDGroupFileRootTreeNode.ImageIndex = 0;
                    this.m_GDGroupFileRootTreeNode.SelectedImageIndex = this.m_GDGroupFileRootTreeNode.ImageIndex + 1;
                    this.m_GDGroupFileRootTreeNode.Name = td.TempletDirectoryID.ToString();
                    this.listGDGroupFileTreeNode.Add(this.m_GDGroupFileRootTreeNode);
                }
                else
                {
                    TreeNode tnGD = new TreeNode(td.DirectoryText);
                    // A directory entry links to a template by table number. It borrows that
                    // template's tag and icon; otherwise directory type 1 shows as a folder and
                    // any other type as a template icon.
                    TreeNode tnTempletTable = this.listTempletTreeNode.Find(findnode => Judge(findnode, td.TemletTableNO));
                    if (tnTempletTable != null)
                    {
                        // The linked directory entry shares the template node's Tag, so
                        // AfterSelect opens it as that template.
                        tnGD.Tag = tnTempletTable.Tag;
                        tnGD.ImageIndex = tnTempletTable.ImageIndex;
                    }
                    else
                    {
                        //如果目录类型=1 则作为目录来处理
                        tnGD.ImageIndex =td.DirectoryType == 1 ? 0 : 2;
                    }
                    tnGD.SelectedImageIndex = tnGD.ImageIndex + 1;
                    tnGD.Name = td.TempletDirectoryID.ToString();

                    // Only linked entries of directory type 2 list user tables, and only those
                    // saved in the group view, IsGroupDirectory 1.
                    if (td.DirectoryType == 2 && tnTempletTable != null)
                    {
                        //查找用户表格
                        List<UserTableInfo> listUserTableInfo = this.m_ListAllUserTable.FindAll
                            (u => u.IsGroupDirectory == 1 && !u.IsDelete && u.ParentNodeID == (tnTempletTable.Tag as TempletTable).TempletTableID);

                        if (listUserTableInfo != null && listUserTableInfo.Count > 0)
                        {
                            TreeNode childUserTableNode = null;
                            for (int i = 0; i < listUserTableInfo.Count; i++)
                            {
                                UserTableInfo uti = listUserTableInfo[i];
                                childUserTableNode = new TreeNode();
                                childUserTableNode.Text = uti.TableText;
                                childUserTableNode.Tag = uti;
                                childUserTableNode.ImageIndex = uti.ImageIndex;
                                childUserTableNode.SelectedImageIndex = childUserTableNode.ImageIndex + 1;
                                childUserTableNode.Name = uti.UserTableInfoID;
                                tnGD.Nodes.Add(childUserTableNode);
                                this.listGDGroupFileTreeNode.Add(childUserTableNode);
                            }
                        }
                    }
                    // Parents are found by directory ID among nodes already built. An entry whose
                    // parent comes later stays unattached but is still listed.
                    TreeNode tnGDParent = this.listGDGroupFileTreeNode.Find(n => n.Name == td.ParentTempletDirectoryID.ToString());
                    if (tnGDParent != null)
                    {
                        tnGDParent.Nodes.Add(tnGD);
                    }
                    this.listGDGroupFileTreeNode.Add(tnGD);
                }
            }
            // The root, or null when the directory has no rows.
            return this.m_GDGroupFileRootTreeNode;         
        }

        /// <summary>
        /// 作为模板匹配的类
        /// </summary>
        public bool Judge(TreeNode node, string TableNO)
        {
            // Matches template nodes by table number. Nodes whose Tag is not a TempletTable never
            // match.
            TempletTable tb = node.Tag as TempletTable;
            if (tb == null)
            {
                return false;
            }
            else
            {
                return tb.TempletTableNO == TableNO;
            }
        }
    }
}
