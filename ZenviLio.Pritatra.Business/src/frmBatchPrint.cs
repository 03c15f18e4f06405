/*
 * Builds a print list from the caller's tree nodes and batch-prints the rows the user ticks. A
 * query keeps nodes with chosen image indexes, optionally filtered by creation date, and copies
 * each one with its chain of ancestors into a private TreeView. Branches already copied are shared
 * rather than duplicated. The tree is sorted and handed to the spread grid, which shows it as
 * rows. Printing walks those rows and sends each qualifying row's table, copy count and
 * main/continuation flags to a new fpSpreadForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;


namespace ZenviLio.Pritatra.Business
{
    public partial class frmBatchPrint : BForm
    {
        private IDataBase m_dba;
        /// <summary>
        /// Passed to every fpSpreadForm.BatchPrint call.
        /// </summary>
        private IDataBase m_dbalibr;
        /// <summary>
        /// Source nodes supplied by the caller; SearchUserTable reads them but only ever adds
        /// copies to its own tree.
        /// </summary>
        private List<TreeNode> m_ListTreeNode;
        public LocalSystemSet SystemSet { get; set; }

        public UserRightType UserRight { get; set; }
        /// <summary>
        /// Every node copy made by the last search, looked up by Name to find an ancestor copy to
        /// graft onto; cleared at the start of each search.
        /// </summary>
        private List<TreeNode> m_ListUserTableTreeNode = new List<TreeNode>();
        /// <summary>
        /// Never added to the form's controls; it only holds the filtered copy that
        /// treeSpread.BuildTreeGrid turns into rows.
        /// </summary>
        private TreeView m_TreeView = new TreeView();

        public frmBatchPrint(IDataBase dba, IDataBase libdba, List<TreeNode> node, UserRightType userRight)
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Caps the resizable form at the primary screen's working area.
            MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            ShowBoxControl = false;
            ShowBoxMin = false;
            CanResize = true;
            m_dba = dba;
            m_dbalibr = libdba;
            UserRight = userRight;
            m_ListTreeNode = node;

            // Runs after InitializeComponent, so it overrides the designer's width.
            this.Width = 971;
        }

        private void frmBatchPrint_Load(object sender, EventArgs e)
        {
            // The columns must exist before the query builds rows. Checking rbAll unchecks
            // rbQuery, whose handler disables the date box, so the first query lists every
            // candidate without a date filter.
            SetColumnHeaderText();
            ApplyWindowsState();
            rbAll.Checked = true;
            m_TreeView.ImageList = this.imageListTreeView;
            this.treeSpread.ActiveSheet.RowCount = 0;

            this.btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole tree on each click, so earlier results are discarded.
            this.SearchUserTable(m_ListTreeNode, m_ListUserTableTreeNode, m_TreeView);
            Function.SoftTreeView(m_TreeView);
            treeSpread.BuildTreeGrid(m_TreeView);
        }

        private void SetColumnHeaderText()
        {
            // btnPrint reads columns by index: 1 is the print checkbox, 2 the copy count, and 3
            // and 4 the main and continuation flags. Reordering these labels would break printing.
            int col = 0;
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "资料名称";
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "打印表格";
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "打印份数";
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "主表";
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "续表";
            treeSpread.ActiveSheet.Columns.Get(col++).Label = "制表日期";
            treeSpread.ActiveSheet.ColumnCount = col;

            col = 0;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 350;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 100;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 100;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 100;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 100;
            treeSpread.ActiveSheet.Columns.Get(col++).Width = 100;

            col = 0;
            treeSpread.ActiveSheet.Columns.Get(col++).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            treeSpread.ActiveSheet.Columns.Get(col++).CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            // Column 2 keeps its default cell type; btnPrint parses its text as the copy count.
            col++;
            treeSpread.ActiveSheet.Columns.Get(col++).CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            treeSpread.ActiveSheet.Columns.Get(col++).CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            treeSpread.ActiveSheet.Columns.Get(col++).CellType = new FarPoint.Win.Spread.CellType.TextCellType();

            // Starts at 1, so only the name column keeps its default alignment.
            col = 1;
            treeSpread.ActiveSheet.Columns.Get(col++).HorizontalAlignment = CellHorizontalAlignment.Center;
            treeSpread.ActiveSheet.Columns.Get(col++).HorizontalAlignment = CellHorizontalAlignment.Center;
            treeSpread.ActiveSheet.Columns.Get(col++).HorizontalAlignment = CellHorizontalAlignment.Center;
            treeSpread.ActiveSheet.Columns.Get(col++).HorizontalAlignment = CellHorizontalAlignment.Center;
            treeSpread.ActiveSheet.Columns.Get(col++).HorizontalAlignment = CellHorizontalAlignment.Center;
        }

        /// <summary>
        /// Nodes without a UserTableInfo tag are dropped in date mode. The range is inclusive and
        /// whole-day: start is 00:00:00 on the start date and end is 23:59:59 on the end date. A
        /// table created at 23:59:30 on the end day is kept.
        /// </summary>
        private bool SelectTreeNode(TreeNode node)
        {
            var userTable = node.Tag as UserTableInfo;
            if (userTable == null) return false;

            DateTime dtCreate = Convert.ToDateTime(userTable.CreateDatetime);
            DateTime dtStart = Convert.ToDateTime(this.dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00");
            DateTime dtEnd = Convert.ToDateTime(this.dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59");
            return (dtCreate >= dtStart && dtCreate <= dtEnd);
        }

        /// <summary>
        /// 查找用户表格资料
        /// </summary>
        public void SearchUserTable(List<TreeNode> ListNode, List<TreeNode> listMyTreeNode, TreeView tree)
        {
            TreeNode nodeTree, nodeOld, nodeTemp, nodes;
            // Only nodes whose ImageIndex is one of these six values become candidates, whatever
            // their depth.
            List<TreeNode> list = ListNode.FindAll(node => node.ImageIndex == 4 || node.ImageIndex == 16 || node.ImageIndex == 6 || node.ImageIndex == 8 || node.ImageIndex == 10 || node.ImageIndex == 12);
            tree.Nodes.Clear();
            listMyTreeNode.Clear();
            if (rbQuery.Checked)
            {
                Predicate<TreeNode> pre = SelectTreeNode;
                list = list.FindAll(node => pre(node));
            }
            // Climbs from each candidate, copying nodes until it reaches one whose parent already
            // has a copy. It attaches the copied chain there; if it reaches the root first, the
            // chain is added under a new root copy.
            foreach (TreeNode n in list)
            {
                nodeTree = n;
                nodeOld = null;
                nodeTemp = null;
                nodes = null;
                bool bIsgetParent = false;
                while (nodeTree.Parent != null)
                {
                    // Matching is by Name, so two distinct nodes with the same Name would share
                    // one copy.
                    nodeTemp = listMyTreeNode.Find(item => item.Name == nodeTree.Parent.Name);
                    if (nodeTemp != null)
                    {
                        if (nodeOld == null)
                        {
                            nodeOld = Function.CopyNode(nodeTree);
                            listMyTreeNode.Add(nodeOld);
                            // An index-6 node is inserted first and brings a copy of its whole
                            // subtree; other nodes are appended alone.
                            if (nodeOld.ImageIndex == 6)
                            {
                                nodeTemp.Nodes.Insert(0, nodeOld);
                                Function.CopySubTreeNode(nodeTree, nodeOld);
                            }
                            else
                            {
                                nodeTemp.Nodes.Add(nodeOld);
                            }
                        }
                        else
                        {
                            nodes = Function.CopyNode(nodeTree);
                            listMyTreeNode.Add(nodes);
                            nodes.Nodes.Add(nodeOld);
                            listMyTreeNode.Add(nodeOld);
                            nodeTemp.Nodes.Add(nodes);
                            nodeOld = nodes;
                        }
                        bIsgetParent = true;
                        break;
                    }
                    else
                    {
                        // The starting node's copy is not registered yet; it is added to the list
                        // when a parent copy wraps it, or at 539.
                        if (nodeOld == null)
                        {
                            nodeOld = Function.CopyNode(nodeTree);
                        }
                        else
                        {
                            nodes = Function.CopyNode(nodeTree);
                            listMyTreeNode.Add(nodes);
                            nodes.Nodes.Add(nodeOld);
                            listMyTreeNode.Add(nodeOld);
                            nodeOld = nodes;
                        }
                    }
                    nodeTree = nodeTree.Parent;
                }

                // If the candidate is itself a root, nodeOld stays null and nothing is added.
                if (!bIsgetParent)
                {
                    if (nodeOld != null)
                    {
                        TreeNode node3 = listMyTreeNode.Find(item => item.Name == nodeTree.Name);
                        if (node3 == null)
                        {
                            node3 = Function.CopyNode(nodeTree);
                            listMyTreeNode.Add(node3);
                            // nodes is null only when the chain is the single unregistered
                            // candidate copy; longer chains registered nodeOld while wrapping it.
                            if (nodes == null) listMyTreeNode.Add(nodeOld);
                            node3.Nodes.Add(nodeOld);
                            tree.Nodes.Add(node3);
                        }
                    }
                }
            }
            // Expanded before BuildTreeGrid reads the tree.
            tree.ExpandAll();
        }

        private void timerPrint_Tick(object sender, EventArgs e)
        {
            // Disables itself, so it restores the button once per start.
            timerPrint.Enabled = false;
            btnPrint.Enabled = true;
            btnPrint.Text = "打印(&P)";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Each row is handled on its own: the catch logs a failure and the loop continues.
            // With zero rows the button is never disabled and the timer never starts.
            for (int i = 0; i < this.treeSpread.ActiveSheet.RowCount; i++)
            {
                try
                {
                    btnPrint.Enabled = false;
                    btnPrint.Text = "正在打印…";
                    // Only rows whose background is SystemColors.Control are printable.
                    if (this.treeSpread.ActiveSheet.Rows[i].BackColor != SystemColors.Control)
                    {
                        continue;
                    }

                    bool selected = ((this.treeSpread.ActiveSheet.Cells[i, 1].Value).ToString().ToLower() == "true");
                    if (!selected)
                    {
                        continue;
                    }

                    int iCount = 0;
                    // The copy count must parse to an integer of at least 1. For example, "3"
                    // prints three copies, while "0" or "abc" skips the row.
                    if (!int.TryParse(this.treeSpread.ActiveSheet.Cells[i, 2].Text, out iCount))
                    {
                        continue;
                    }

                    if (iCount < 1)
                    {
                        continue;
                    }

                    bool bMain = ((this.treeSpread.ActiveSheet.Cells[i, 3].Value).ToString().ToLower() == "true");
                    bool bCon = ((this.treeSpread.ActiveSheet.Cells[i, 4].Value).ToString().ToLower() == "true");
                    // At least one of the main or continuation flags must be set.
                    if (!bMain && !bCon)
                    {
                        continue;
                    }

                    var userTable = this.treeSpread.ActiveSheet.Rows[i].Tag as UserTableInfo;
                    if (userTable == null)
                    {
                        continue;
                    }

                    // Blocks the UI thread for one second before each row's print call.
                    System.Threading.Thread.Sleep(1000);
                    // A new fpSpreadForm is created for every printed row.
                    var form = new fpSpreadForm(UserRight) { SystemSet = SystemSet };
                    form.BatchPrint(SystemSet, userTable, m_dbalibr, iCount, bMain, bCon, this.cbUseMax.Checked);
                }
                catch (Exception ex)
                {
                    Log.GetInstance().Error(ex);
                }
                finally
                {
                    // Runs for every row, including skipped ones. The tick runs on the same UI
                    // thread, so it can only fire after this handler returns, about two seconds
                    // after the loop ends.
                    this.timerPrint.Interval = 2000;
                    this.timerPrint.Enabled = true;
                }
            }
        }

        private void treeSpread_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

        }

        private void rbQuery_CheckedChanged(object sender, EventArgs e)
        {
            // Date pickers are usable only in date mode; rbAll unchecking rbQuery also lands here.
            this.groupBoxDate.Enabled = rbQuery.Checked;
        }
    }
}
