/*
 * Manages a library of spreadsheet templates held in a database and shown in a TreeView. It
 * imports a folder hierarchy into the library table, loads a chosen library back into the tree,
 * lets template nodes be moved by drag and drop, copies template content in from a second SQLite
 * file, and opens the selected template in a Spread control. Loading is deferred through one-shot
 * timers: form load starts timerFormLoad, which fills the library combo box, and a combo change
 * starts timerLibrary, which rebuilds the tree. Each node keeps its TempletTable in Tag, and the
 * methods share form fields such as m_Templet, m_LibraryID, listTreeNode and the progress
 * counters.
 */
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System.Data;
using System.Drawing;
using NLog;
using System.IO;
using System.Threading;
using FarPoint.Excel;
using System.Drawing.Printing;
using FarPoint.Win;
using System.Runtime.CompilerServices;
using System.Data.SQLite;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 模板管理
    /// </summary>
    public partial class frmTempletManage : BForm
    {
        #region 变量

        /// <summary>
        /// Database that LoadCommonSystemInfo reads the LocalSystemInfo and LocalCommonInfo tables
        /// from.
        /// </summary>
        public IDataBase IDBLocalfile { get; set; }
        /// <summary>
        /// Library database that every template read, insert, move and delete in this file goes
        /// through.
        /// </summary>
        public IDataBase IDBLibrafile { get; set; }
        public IDataBase IDBNewenfile { get; set; }
        public LocalSystemSet SystemSet { get; set; }

        #endregion

        #region 模板树的拖动

        private void TempletDragDrop(object sender, DragEventArgs e)
        {
            // The dragged node is the TreeNode that TempletItemDrag passed to DoDragDrop; the drop
            // target is found from the screen coordinates converted to tree-client coordinates.
            TreeNode MoveNode = (TreeNode)e.Data.GetData(typeof(TreeNode));//子结点
            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode DropNode = tvTemplet.GetNodeAt(point);//父结点
            if (DropNode == null) return;
            // Image index 0 is the folder image that import and tree loading give to directory
            // nodes, so only folders can receive a drop.
            if (DropNode.ImageIndex != 0)
            {
                MessageBox.Show(this.ParentForm, "拖向目标只能是模板目录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            bool success = true;
            // Walks from the drop target up to the root; if the dragged node's Name appears
            // anywhere on that path, including the target itself, the move would put a node inside
            // its own subtree and is refused.
            for (TreeNode node = DropNode; ; node = node.Parent)
            {
                if (node == null) break;
                if (node.Name == MoveNode.Name)
                {
                    success = false;
                    break;
                }
            }
            if (!success)
            {
                MessageBox.Show(this.ParentForm, string.Format("不能将上级位置 \r\n【{0}】 \r\n移动到其下级位置 \r\n【{1}】", MoveNode.Text, DropNode.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            DialogResult dialogResult = MessageBox.Show(this.ParentForm, string.Format("你确定要将 \r\n【{0}】\r\n 移动到 \r\n【{1}】", MoveNode.Text, DropNode.Text), "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.No)
            {
                return;
            }
            // The parent ID comes from the target's TempletTable, and the move stops if that table
            // or its ID is missing.
            string ParentTempletTableID = string.Empty;
            if (DropNode.ImageIndex == 0)
            {
                TempletTable templetTable = DropNode.Tag as TempletTable;
                if (templetTable == null)
                    return;
                ParentTempletTableID = templetTable.TempletTableID;    //获取现TreeView结点的TempletTableID，下面会把移动结点移动到这个结点下面
            }

            if (ParentTempletTableID == string.Empty) return;
            // Only nodes with image index 2 or 14, which import gives to template files, are
            // re-parented; any other dragged node reaches the selection step below without being
            // moved.
            if (MoveNode.ImageIndex == 2 || MoveNode.ImageIndex == 14)
            {
                TempletTable templetTable = MoveNode.Tag as TempletTable;
                if (templetTable != null)
                {
                    // The database parent is changed first, and the tree node is moved only when
                    // that update reports success, so the tree never shows a move the database
                    // refused.
                    if (templetTable.UpdateParentID(ParentTempletTableID))
                    {
                        // The new sort ID is the child count taken before the insert, which places
                        // the node last; with 3 existing children it gets sort ID 3 and tree index
                        // 3.
                        templetTable.UpdateSortID(DropNode.Nodes.Count);
                        MoveNode.Remove();
                        DropNode.Nodes.Insert(DropNode.Nodes.Count, MoveNode);
                    }
                }
            }
            tvTemplet.SelectedNode = MoveNode;
            DropNode.Expand();
        }

        private void TempletDragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode payloads are accepted, matching what TempletItemDrag starts and what
            // TempletDragDrop reads back.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void TempletItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Drag starts only for the left mouse button and always as a move.
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }
        #endregion

        #region 窗体事件

        private void frmTempletManage_Load(object sender, EventArgs e)
        {
            // A 1 ms timer lets the form finish showing before the slower database loading in
            // timerFormLoad_Tick runs.
            timerFormLoad.Interval = 1;
            timerFormLoad.Enabled = true;            
            // Index 4 is removed before index 3 so that the first removal does not shift the page
            // that the second one targets.
            tabControlTemplet.TabPages.RemoveAt(4);
            tabControlTemplet.TabPages.RemoveAt(3);
        }

        private void timerFormLoad_Tick(object sender, EventArgs e)
        {
            // Disabled first so the load sequence runs only once. LoadDBLibraryList selects a
            // library, which starts the tree load through cbbLibrary_SelectedIndexChanged.
            timerFormLoad.Enabled = false;
            LoadDBLibraryList();
            LoadFont();
            ApplyWindowsState();
            LoadCommonSystemInfo();
            InitEngineerItemList();
            ManualBindButton();
        }

        #region 模板操作
        /// <summary>
        /// 导入模板
        /// </summary>
        private void rbInputTemplet_Click(object sender, EventArgs e)
        {
            // Imports a folder named "library number-library name" as a new library: a root record
            // is saved, then SearchTemplet recursively saves every subfolder and spreadsheet
            // beneath it.
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.Description = "选择模板所在的文件夹";
            folderDlg.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            if (folderDlg.ShowDialog(this) == DialogResult.OK)
            {
                string path = string.Empty;
                path = folderDlg.SelectedPath;
                DirectoryInfo folder = new DirectoryInfo(path);
                // The library number is the text before the first dash. The check rejects names
                // with no dash (index -1), a leading dash (index 0) or a trailing dash; "15-xxx"
                // yields "15".
                int libraryIDindex = folder.Name.IndexOf("-");
                string libraryID = string.Empty;
                if (libraryIDindex <= 0 || libraryIDindex == folder.Name.Length - 1)
                {
                    MessageBox.Show(this, "文件夹命名不符合模板库命名规范，请按以下格式命名后再重试\r\n\"库编号-库名称\" 如：15-广东省建筑工程竣工验收技术资料统一用表(2016)", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                libraryID = folder.Name.Substring(0, libraryIDindex);
                TreeNode theNode = new TreeNode(folder.Name);
                theNode.ImageIndex = 0;
                theNode.SelectedImageIndex = theNode.ImageIndex + 1;
                TempletTable Templet = new TempletTable(IDBLibrafile);
                // The library root takes the ID returned by GetMaxID, and SearchTemplet numbers
                // every descendant by counting up from that value.
                int ParentTempletTableID = IDBLibrafile.GetMaxID("TempletTableID", "TempletTable");
                Templet.LibraryID = libraryID;
                Templet.TempletTableID = ParentTempletTableID.ToString();
                // Parent ID "0" marks a library root; LoadDBLibraryList lists exactly those rows.
                Templet.ParentTempletTableID = "0";
                Templet.TempletTableName = theNode.Text;
                Templet.TempletTableNO = string.Empty;
                Templet.ImageIndex = 0;
                Templet.SortID = 0;
                Templet.TableObject = null;
                Templet.TableObjectFileType = TableObjectFileType.db3;
                Templet.CheckoutBindTableID = string.Empty;
                Templet.IsStat = false;
                if (Templet.Save())
                {
                    cbbLibrary.Items.Add(new ComboxItem { Texts = theNode.Text, Values = libraryID });
                    // The handler is detached while selecting the new item so the timer-driven
                    // tree load from the database does not run; the tree is built here during the
                    // import instead.
                    cbbLibrary.SelectedIndexChanged -= cbbLibrary_SelectedIndexChanged;
                    cbbLibrary.SelectedIndex = cbbLibrary.Items.Count - 1;
                    cbbLibrary.SelectedIndexChanged += cbbLibrary_SelectedIndexChanged;
                }
                else
                    return;
                tvTemplet.Nodes.Clear();
                fpSpreadTemplet.Reset();
                tvTemplet.Nodes.Add(theNode);
                theNode.Expand();
                // Tag must be set before SearchTemplet, which reads theNode.Tag as the parent
                // table of the first level.
                theNode.Tag = Templet;
                //稍微等一下等到Message起作用
                Cursor = Cursors.WaitCursor;
                // Pauses with the wait cursor showing before the long synchronous scan blocks the
                // UI thread.
                System.Threading.Thread.Sleep(1000);
                SearchTemplet(folder, theNode, libraryID, ParentTempletTableID);
                Cursor = Cursors.Default;
                MessageBox.Show(this, "模板入库完成.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                rbInputTemplet.Text = "导入库";
            }
        }

        /// <summary>
        /// 删除库
        /// </summary>
        private void rbDeleteTemplet_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(this, "删除库是危险动作，你真的要删除库吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dialogResult != DialogResult.Yes) return;
            ComboxItem item = cbbLibrary.SelectedItem as ComboxItem;
            if (item == null) return;
            DeleteLibrary(item.Values);
        }

        /// <summary>
        /// Deletes every TempletTable row of the library and drops the combo's selected item. A
        /// non-numeric ID skips the SQL but still removes the item and clears the tree; selecting
        /// index 0 afterwards loads the next library through the change handler.
        /// </summary>
        public void DeleteLibrary(string LibraryID)
        {
            long libraryID;
            if (long.TryParse(LibraryID, out libraryID))
                IDBLibrafile.ExecuteSql(string.Format("delete from TempletTable where LibraryID={0}", libraryID));
            cbbLibrary.Items.Remove(cbbLibrary.SelectedItem);
            tvTemplet.Nodes.Clear();
            cbbLibrary.Text = string.Empty;
            if (cbbLibrary.Items.Count > 0) cbbLibrary.SelectedIndex = 0;
        }
        /// <summary>
        /// 递归扫描文件夹，将模板入库
        /// </summary>
        private int SearchTemplet(DirectoryInfo theFolder, TreeNode theNode, string LibraryID, int ParentTempletTableID)
        {
            // Saves each direct subfolder and then each spreadsheet under theNode, recursing into
            // each saved subfolder. The last ID used is returned so numbering continues across
            // siblings: with a root of 100, the first subfolder gets 101, its file 102, the call
            // returns 102 and the next subfolder gets 103.
            DirectoryInfo[] subfolders = theFolder.GetDirectories();
            TempletTable pTable = theNode.Tag as TempletTable;
            // Sort IDs start at 1 and are shared by folders and files, so subfolders come first
            // and files follow; e.g. two subfolders get 1 and 2, and the first file gets 3.
            int SortID = 1;
            //首先列出选择的文件夹下面的所有的文件夹入库并取得的TempletTableID给树结点
            foreach (DirectoryInfo subfolder in subfolders)
            {
                TreeNode newsubnode = new TreeNode(subfolder.Name);
                newsubnode.ImageIndex = 0;
                newsubnode.SelectedImageIndex = newsubnode.ImageIndex + 1;
                TempletTable table = new TempletTable(IDBLibrafile);
                table.LibraryID = LibraryID;
                ParentTempletTableID++;
                table.TempletTableID = ParentTempletTableID.ToString();
                table.ParentTempletTableID = pTable.TempletTableID;
                table.TempletTableName = newsubnode.Text;
                table.TempletTableNO = string.Empty;
                table.ImageIndex = newsubnode.ImageIndex;
                table.SortID = SortID;
                SortID++;
                table.TableObject = null;
                table.TableObjectFileType = TableObjectFileType.db3;
                table.CheckoutBindTableID = string.Empty;
                table.IsStat = false;
                if (table.Save())
                {
                    newsubnode.Tag = table;
                    theNode.Nodes.Add(newsubnode);
                    // The recursive call returns the highest ID it consumed, and that value
                    // replaces the local counter.
                    ParentTempletTableID = SearchTemplet(subfolder, newsubnode, LibraryID, ParentTempletTableID);
                }
            }
            //列出选择文件夹下的所有的xls文件并入库
            FileInfo[] files = Array.FindAll(theFolder.GetFiles(), f => f.Name.IndexOf(".xls", StringComparison.OrdinalIgnoreCase) >= 0);
            foreach (FileInfo file in files)
            {
                TreeNode newsubnode = new TreeNode(System.IO.Path.GetFileNameWithoutExtension(file.Name));

                //遍历表单
                bool IsWorkSheet = false;
                // Climbs to the ancestor that sits directly below the tree root, i.e. the
                // top-level category folder; for a node directly under the root that is the node
                // itself. Files in the library root folder are never worksheets.
                TreeNode rootNode = theNode;
                if (rootNode.Parent != null)
                {
                    while (true)
                    {
                        if (rootNode.Parent.Parent == null) break;
                        rootNode = rootNode.Parent;
                    }
                    IsWorkSheet = rootNode.Text.Contains("检验批施工质量验收记录用表");
                }
                else
                {
                    IsWorkSheet = false;
                }
                
                // Image 14 marks files under a category whose name contains the worksheet text and
                // 2 marks other templates; TempletDragDrop moves only these two kinds.
                newsubnode.ImageIndex = IsWorkSheet ? 14 : 2;
                newsubnode.SelectedImageIndex = newsubnode.ImageIndex + 1;
                TempletTable table = new TempletTable(IDBLibrafile);
                table.LibraryID = LibraryID;
                ParentTempletTableID++;
                table.TempletTableID = ParentTempletTableID.ToString();
                table.ParentTempletTableID = pTable.TempletTableID;
                table.TempletTableName = newsubnode.Text;
                table.TempletTableNO = string.Empty;
                table.ImageIndex = newsubnode.ImageIndex;
                table.SortID = SortID;
                // The sort ID and table ID are used up before the file-type check below, so a
                // skipped file leaves a gap in both sequences.
                SortID++;
                // A same-named .xml file next to the spreadsheet is stored instead of the
                // spreadsheet when it exists; the stored bytes are compressed and flagged as such.
                string filePath = Function.ChangeNewExtensionName(file.FullName, ".xml");
                if (!File.Exists(filePath))
                {
                    filePath = file.FullName;
                }
                table.TableObject = Function.Compress(Function.File2ByteArray(filePath));
                table.IsCompress = true;
                // The extension without its dot must equal a TableObjectFileType member name, case
                // ignored, or the file is skipped.
                TableObjectFileType fileType;
                if (!Enum.TryParse(Path.GetExtension(filePath).TrimStart(new char[] { '.' }), true, out fileType)) continue;
                table.TableObjectFileType = fileType;
                table.CheckoutBindTableID = string.Empty;
                table.IsStat = false;
                // New templates get default print settings of A4 portrait with margins of 20 left,
                // 10 right and 15 top and bottom.
                table.SheetPrintInfo.PaperType = PaperSizeType.A4;
                table.SheetPrintInfo.PrintOrientation = PrintOrientation.Portrait;
                table.SheetPrintInfo.PrintLeft = 20;
                table.SheetPrintInfo.PrintRight = 10;
                table.SheetPrintInfo.PrintTop = 15;
                table.SheetPrintInfo.PrintBottom = 15;
                if (table.Save())
                {
                    // Shows a running count of saved files; Refresh repaints the label because the
                    // UI thread is busy in this loop.
                    iFinishedFileCount++;
                    labelMessage.Text = iFinishedFileCount.ToString();
                    labelMessage.Refresh();
                    System.Threading.Thread.Sleep(0);
                    newsubnode.Tag = table;
                    theNode.Nodes.Add(newsubnode);
                }
            }
            return ParentTempletTableID;
        }

        #endregion

        #region 从本地字段关系表中读取系统辅助信息

        /// <summary>
        /// Appends every row of the two local info tables to listSystemInfo and listCommonInfo,
        /// which SetBindCellBackColor searches by NodeText.
        /// </summary>
        private void LoadCommonSystemInfo()
        {
            DataTable dt = IDBLocalfile.Query("Select * from LocalSystemInfo");
            foreach (DataRow row in dt.Rows)
            {
                listSystemInfo.Add(new SystemInfo(IDBLocalfile, row));
            }
            dt.Dispose();
            DataTable dt2 = IDBLocalfile.Query("Select * from LocalCommonInfo");
            foreach (DataRow row in dt2.Rows)
            {
                listCommonInfo.Add(new CommonInfo(IDBLocalfile, row));
            }
            dt2.Dispose();
        }
        #endregion

        #region 加载库列表

        public void LoadDBLibraryList()
        {
            cbbLibrary.Items.Clear();
            // Library roots are the rows with parent ID 0, one per imported library, ordered by
            // library number.
            string sqlstr = "select * from templettable where ParentTempletTableID = 0 order by LibraryID asc";
            DataTable dt = IDBLibrafile.Query(sqlstr);
            int defaultindex = 0, rowindex = 0;
            ComboxItem cmbItem;
            foreach (DataRow rowinfo in dt.Rows)
            {
                cmbItem = new ComboxItem()
                {
                    Texts = rowinfo["TempletTableName"].ToString(),
                    Values = rowinfo["LibraryID"].ToString()
                };
                cbbLibrary.Items.Add(cmbItem);
                // The library numbered "15" becomes the default selection when present; otherwise
                // the first item is chosen.
                if (cmbItem.Values == "15")
                {
                    defaultindex = rowindex;
                }
                rowindex++;
            }
            // Setting SelectedIndex on the refilled combo raises SelectedIndexChanged, which
            // starts the tree load.
            if (cbbLibrary.Items.Count > 0) cbbLibrary.SelectedIndex = defaultindex;
            dt.Dispose();
        }
        #endregion

        #region 加载模板树

        /// <summary>
        /// 加载树形结构
        /// </summary>
        private void cbbLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboxItem item = cbbLibrary.SelectedItem as ComboxItem;
            if (item == null) return;
            // m_LibraryID is read later by timerLibrary_Tick and by tvTemplet_AfterSelect, which
            // adds features for library "15".
            m_LibraryID = item.Values;
            labelLibraryName.Text = item.Texts;
            tvTemplet.Nodes.Clear();
            //稍微等一下等到Message起作用
            timerLibrary.Interval = 1;
            timerLibrary.Enabled = true;
        }

        private void timerLibrary_Tick(object sender, EventArgs e)
        {
            timerLibrary.Enabled = false;

            LoadTempletTree(tvTemplet, IDBLibrafile, m_LibraryID);
        }

        /// <summary>
        /// Rebuilds the whole tree of one library from the database. The inner join with
        /// sheetprintinfo keeps only templates that have a print-settings row.
        /// </summary>
        public void LoadTempletTree(TreeView tvTempletTree, IDataBase IDBLibfile, string LibraryID)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                long libraryID;
                // A non-numeric library ID ends the load; finally still restores the cursor.
                if (!long.TryParse(LibraryID, out libraryID)) return;
                string sqlstr = "";
                sqlstr = string.Format("select * from TempletTable,sheetprintinfo where TempletTable.LibraryID = sheetprintinfo.LibraryID and TempletTable.TempletTableID = sheetprintinfo.TempletTableID and TempletTable.LibraryID ={0}", libraryID);
                DataTable dt = IDBLibfile.Query(sqlstr);
                DataView dataview = dt.DefaultView;
                // Sorting by parent and then sort ID lets a single pass attach children in display
                // order, as long as each parent row is sorted ahead of its children.
                dataview.Sort = "ParentTempletTableID asc,SortID asc";
                DataTable dtclone = dataview.ToTable();

                listTreeNode = new List<TreeNode>();
                TreeNode theNode;
                foreach (DataRow row in dtclone.Rows)
                {
                    TempletTable templet = new TempletTable(IDBLibfile, row);
                    TreeNode CreateNode = new TreeNode();
                    CreateNode.Text = templet.TempletTableName;
                    CreateNode.ImageIndex = templet.ImageIndex;
                    CreateNode.SelectedImageIndex = CreateNode.ImageIndex + 1;
                    // Node Name holds the table ID; the parent lookup below and the subtree check
                    // in TempletDragDrop both match on it.
                    CreateNode.Name = templet.TempletTableID;
                    CreateNode.Tag = templet;
                    theNode = listTreeNode.Find(n => n.Name == templet.ParentTempletTableID);
                    // A row whose parent node is not yet built becomes the root only if no node
                    // exists yet; after that such rows are skipped, along with their whole
                    // subtree.
                    if (theNode == null)
                    {
                        if (listTreeNode.Count == 0)
                        {
                            tvTempletTree.Nodes.Add(CreateNode);
                            CreateNode.Expand();
                            listTreeNode.Add(CreateNode);
                        }
                        continue;
                    }
                    else
                    {
                        theNode.Nodes.Add(CreateNode);
                        listTreeNode.Add(CreateNode);
                    }
                }
                if (listTreeNode.Count > 0)
                {
                    listTreeNode[0].Expand();
                    tvTempletTree.SelectedNode = listTreeNode[0];
                }
                dt.Dispose();
                dtclone.Dispose();
            }
            catch (Exception ee)
            {
                Log.GetInstance().Error(ee);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        #endregion

        #region 插补图批模板

        /// <summary>
        /// Walks the tree and refreshes each node that carries template data from the matching row
        /// in the separate SQLite connection. Nodes without a Tag or data are descended into, while
        /// nodes that hold data are not.
        /// </summary>
        private void SearchNode(TreeNodeCollection NodeColl)
        {
            foreach (TreeNode item in NodeColl)
            {
                if (item.Tag == null)
                {
                    SearchNode(item.Nodes);
                    continue;
                }
                m_Templet = item.Tag as TempletTable;
                if (m_Templet == null || m_Templet.TableObject == null || m_Templet.TableObject == DBNull.Value)
                {
                    SearchNode(item.Nodes);
                    continue;
                }
                string tableid = m_Templet.TempletTableID;
                string libraryid = m_Templet.LibraryID;
                DataSet ds = new DataSet();
                string sqlstr;
                // Looks up the same library and table IDs in the other database, joined with its
                // print info; nodes with no match are skipped and left out of the counts.
                sqlstr = "select * from TempletTable,sheetprintinfo where TempletTable.LibraryID = sheetprintinfo.LibraryID and TempletTable.TempletTableID = sheetprintinfo.TempletTableID and TempletTable.LibraryID = @LibraryID and TempletTable.TempletTableID = @TempletTableID";
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlstr, connection);
                da.SelectCommand.Parameters.AddWithValue("@LibraryID", libraryid);
                da.SelectCommand.Parameters.AddWithValue("@TempletTableID", tableid);
                da.Fill(ds, "ds");
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
                {
                    continue;
                }
                TempletTable t = new TempletTable(IDBLibrafile, ds.Tables[0].Rows[0]);
                m_Templet.TableObject = t.TableObject;
                m_Templet.TableObjectFileType = t.TableObjectFileType;
                m_Templet.IsStat = t.IsStat;
                m_Templet.SortID = t.SortID;
                m_Templet.SheetPrintInfo.PaperType = t.SheetPrintInfo.PaperType;
                m_Templet.SheetPrintInfo.PrintOrientation = t.SheetPrintInfo.PrintOrientation;
                m_Templet.SheetPrintInfo.PrintLeft = t.SheetPrintInfo.PrintLeft;
                m_Templet.SheetPrintInfo.PrintRight = t.SheetPrintInfo.PrintRight;
                m_Templet.SheetPrintInfo.PrintTop = t.SheetPrintInfo.PrintTop;
                m_Templet.SheetPrintInfo.PrintBottom = t.SheetPrintInfo.PrintBottom;
                // All three updates run regardless of earlier results, and a node counts as a
                // success only when all three report true.
                b1 = m_Templet.UpdateSortID();
                b2 = m_Templet.UpdatePrintInfo();
                b3 = m_Templet.UpdateTableObject();
                iTotal++;
                if (b1 && b2 && b3)
                {
                    iSuccess++;
                }
                // Shows "successes/total" and repaints, because this runs on the UI thread.
                labelMessage.Text = string.Format("{0}/{1}", iSuccess.ToString(), iTotal.ToString());
                labelMessage.Refresh();
            }
        }
        /// <summary>
        /// Opens the connection on first use and returns the same open connection on later calls.
        /// </summary>
        private SQLiteConnection GetConnection()
        {
            string s = string.Format("Data Source = {0}; Version = 3; ", @"E:\00.Project\ZenviLio\Pritatra\工程管理\SZ-Library10-40.db3");
            if (connection == null)
            {
                connection = new SQLiteConnection(s);
                connection.Open();
            }
            return connection;
        }
        private void rButtonInputData_Click(object sender, EventArgs e)
        {
            try
            {
                rButtonInputData.Enabled = false;
                Cursor = Cursors.WaitCursor;
                connection = GetConnection();
                // Only the first four children of the first root node are processed. Missing nodes
                // throw, the exception is logged, and the summary in finally still shows the
                // counts reached so far.
                SearchNode(tvTemplet.Nodes[0].Nodes[0].Nodes);
                SearchNode(tvTemplet.Nodes[0].Nodes[1].Nodes);
                SearchNode(tvTemplet.Nodes[0].Nodes[2].Nodes);
                SearchNode(tvTemplet.Nodes[0].Nodes[3].Nodes);
            }
            catch (Exception ee)
            {
                Log.GetInstance().Error(ee);
            }
            finally
            {
                Cursor = Cursors.Default;
                rButtonInputData.Enabled = true;
                MessageBox.Show(string.Format("已完成，{0}/{1}", iSuccess.ToString(), iTotal.ToString()), "截图", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region 在Spread中打开选中的模板

        /// <summary>
        /// 在Spread中打开选中的模板
        /// </summary>
        private void tvTemplet_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without a template, such as folders, get an empty one-sheet spread with no
            // Tag, and the template label is cleared.
            if (e.Node.Tag == null)
            {
                fpSpreadTemplet.Sheets.Clear();
                fpSpreadTemplet.Sheets.Add(new SheetView("第1页"));
                fpSpreadTemplet.Tag = null;
                labelTempletName.Text = string.Empty;
                return;
            }
            m_Templet = e.Node.Tag as TempletTable;
            if (m_Templet == null || m_Templet.TableObject == null || m_Templet.TableObject == DBNull.Value)
            {
                fpSpreadTemplet.Sheets.Clear();
                fpSpreadTemplet.Sheets.Add(new SheetView("第1页"));
                fpSpreadTemplet.Tag = null;
                labelTempletName.Text = string.Empty;
                return;
            }
            m_TempletTableID = m_Templet.TempletTableID;

            labelTempletName.Text = "当前模板：" + e.Node.Text;
            labelTableNO.Text = m_LibraryID == "15" ? "表单号：" + m_Templet.TempletTableNO : string.Empty;
            // XML content is opened as a native Spread file; all other file types go through the
            // Excel import.
            if (m_Templet.TableObjectFileType == TableObjectFileType.xml)
            {
                fpSpreadTemplet.Open(m_Templet.Stream);
            }
            else
            {
                fpSpreadTemplet.OpenExcel(m_Templet.Stream);
            }
            fpSpreadTemplet.TabStripInsertTab = false;
            fpSpreadTemplet.StatusBarVisible = false;
            RefreshTools();
            ShowPrint(m_Templet);
            // The table number and original-record view apply only to library "15".
            if (m_LibraryID == "15" && m_Templet != null)
            {
                LoadOriginalRecord(m_Templet);
            }
            Function.ClearMemory();
        }

        /// <summary>
        /// 颜色标记绑定的单元格
        /// </summary>
        /// <param name="sheet"></param>
        private void SetBindCellBackColor(SheetView sheet)
        {
            // The scan bounds are the last non-empty row and column by data or style. Rows start
            // at 1 and the loops stop before those bounds, so row 0 and the last indexed row and
            // column are not visited.
            int iTotalRows = Math.Max(sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data), sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Style));
            int iTotalColumns = Math.Max(sheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Data), sheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Style));
            string txtCell = string.Empty;
            for (int rowindex = 1; rowindex < iTotalRows; rowindex++)
            {
                // colindex is one past the column being read: the label is read at colindex - 1.
                int colindex = 1;
                while (colindex < iTotalColumns)
                {
                    txtCell = sheet.Cells[rowindex, colindex - 1].Text.Trim();
                    // The verbatim strings remove the literal two-character text backslash-r and
                    // backslash-n; the next Replace removes real line breaks.
                    txtCell = txtCell.Replace(@"\r", string.Empty)
                        .Replace(@"\n", string.Empty)
                        .Replace(Environment.NewLine, string.Empty);
                    if (txtCell == string.Empty)
                    {
                        colindex++;
                        continue;
                    }
                    string sColName = string.Empty;
                    // Order matters: specific label patterns are tested before the general "项目"
                    // plus "负责人" test at the end, which would otherwise match every project-lead
                    // label.
                    if (txtCell.Contains("单位") && txtCell.Contains("子单位") && txtCell.Contains("工程名称"))
                    {
                        sColName = "单位子单位工程名称";
                    }
                    else if (txtCell == "施工单位")
                    {
                        sColName = "施工单位名称";
                    }
                    else if (txtCell == "分包单位")
                    {
                        sColName = "分包单位名称";
                    }
                    else if (txtCell == "建设单位")
                    {
                        sColName = "建设单位名称";
                    }
                    else if (txtCell == "设计单位")
                    {
                        sColName = "设计单位名称";
                    }
                    else if (txtCell.Contains("分包") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "分包项目负责人";
                    }
                    else if (txtCell.Contains("设计") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "设计项目负责人";
                    }
                    else if (txtCell.Contains("分包") && txtCell.Contains("技术") && txtCell.Contains("负责人"))
                    {
                        sColName = "分包技术负责人";
                    }
                    else if (txtCell.Contains("施工") && txtCell.Contains("技术") && txtCell.Contains("负责人"))
                    {
                        sColName = "施工技术负责人";
                    }
                    else if (txtCell == "工程名称")
                    {
                        sColName = "工程名称";
                    }
                    else if (txtCell == "工程地址")
                    {
                        sColName = "工程地址";
                    }
                    else if (txtCell == "工程结构")
                    {
                        sColName = "工程结构";
                    }
                    else if (txtCell == "建筑面积")
                    {
                        sColName = "建筑面积";
                    }
                    else if (txtCell == "层数")
                    {
                        sColName = "层数";
                    }
                    else if (txtCell.Contains("施工") && txtCell.Contains("许可证"))
                    {
                        sColName = "施工许可证号";
                    }
                    else if (txtCell == "总承包单位名称" || txtCell == "总承包单位")
                    {
                        sColName = "总承包单位名称";
                    }
                    else if (txtCell.Contains("建设") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "建设项目负责人";
                    }
                    else if (txtCell == "监理单位名称" || txtCell == "监理单位")
                    {
                        sColName = "监理单位名称";
                    }
                    else if (txtCell.Contains("总") && txtCell.Contains("监理") && txtCell.Contains("工程师"))
                    {
                        sColName = "总监理工程师";
                    }
                    else if (txtCell.Contains("专业") && txtCell.Contains("监理") && txtCell.Contains("工程师"))
                    {
                        sColName = "专业监理工程师";
                    }
                    else if (txtCell == "勘察单位" || txtCell == "勘察单位名称")
                    {
                        sColName = "勘察单位名称";
                    }
                    else if (txtCell.Contains("勘察") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "勘察项目负责人";
                    }
                    else if (txtCell.Contains("施工") && txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "施工项目负责人";
                    }
                    else if (txtCell.Contains("项目") && txtCell.Contains("负责人"))
                    {
                        sColName = "总承包项目负责人";
                    }
                    if (sColName != string.Empty)
                    {
                        // Colours the cell just after the label's merged span: a label at column 2
                        // spanning 2 columns gives 3 + 2 - 1 = 4.
                        Function.SetCellBackColor(sheet, rowindex, colindex + sheet.Cells[rowindex, colindex - 1].ColumnSpan - 1, Function.ColorBindInfo);
                    }
                    else
                    {
                        // Labels not matched above are still coloured when they equal the NodeText
                        // of a loaded system or common info entry.
                        SystemInfo firstsystem = listSystemInfo.Find(s => s.NodeText == txtCell);
                        if (firstsystem != null)
                        {
                            Function.SetCellBackColor(sheet, rowindex, colindex - 1 + sheet.Cells[rowindex, colindex - 1].ColumnSpan, Function.ColorBindInfo);
                        }
                        else
                        {
                            CommonInfo commoninfo = listCommonInfo.Find(s => s.NodeText == txtCell);
                            if (commoninfo != null)
                            {
                                Function.SetCellBackColor(sheet, rowindex, colindex - 1 + sheet.Cells[rowindex, colindex - 1].ColumnSpan, Function.ColorBindInfo);
                            }
                        }
                    }
                    // Skips the label's remaining merged columns, and the increment moves on; a
                    // label at column 2 spanning 2 columns sets colindex to 5, so column 4 is read
                    // next.
                    colindex += sheet.Cells[rowindex, colindex - 1].ColumnSpan - 1;
                    colindex++;
                }
            }
        }

        #endregion

        #endregion        
    }
}
