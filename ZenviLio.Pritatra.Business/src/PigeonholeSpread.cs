/*
 * Shows a TreeView as a grid. Column 0 draws the tree through PigeonholeTreeViewCellType, and
 * columns 1 to 6 hold per-node check values and a date. The build methods write one sheet row per
 * node in depth-first order, which is the same order the cell type uses to flatten the tree into
 * TreeMode, so row i stands for TreeMode[i]. Clicking a tree cell expands or collapses a node by
 * showing or hiding its descendants' rows. Clicking a check column copies that value to all
 * descendants. The Tree setter copies check states from another tree to decide which rows are
 * visible.
 */
using System;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 归档目录控件
    /// </summary>
    [Serializable]
    public partial class PigeonholeSpread : FarPoint.Win.Spread.FpSpread
    {
        /// <summary>
        /// 构建一个默认的对象
        /// </summary>
        public PigeonholeSpread()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构建一个对象
        /// </summary>
        /// <param name="container">容器</param>
        public PigeonholeSpread(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 按键点击回调函数
        /// </summary>
        /// <param name="e">继承父类</param>
        protected override void OnButtonClicked(EditorNotifyEventArgs e)
        {
            // Only columns 1 to 5 cascade. Column 0 holds the tree and column 6 the date.
            if (e.Column == 1 || e.Column == 2 || e.Column == 3 || e.Column == 4
                || e.Column == 5)
            {
                PigeonholeTreeViewCellType tvct = Sheets[0].Columns[0].CellType as PigeonholeTreeViewCellType;
                System.Windows.Forms.TreeNode tn = tvct.TreeMode[e.Row];
                // The value is compared as lower-case text with "true", so a bool true or the
                // string "True" counts as checked. Anything else, such as "1", counts as
                // unchecked.
                bool cheked = Sheets[0].Cells[e.Row, e.Column].Value.ToString().ToLower() == "true";
                SetCheckBoxState(tn.Nodes, tvct, cheked, e.Column);
            }
            base.OnButtonClicked(e);
        }

        /// <summary>
        /// Walks every descendant, not just direct children, and writes the value into the given
        /// column of each node's row, found by its position in TreeMode.
        /// </summary>
        private void SetCheckBoxState(TreeNodeCollection node, PigeonholeTreeViewCellType tvct, bool Checked, int ColumnIndex)
        {
            foreach (TreeNode t in node)
            {
                Sheets[0].Cells[tvct.TreeMode.IndexOf(t), ColumnIndex].Value = Checked;
                SetCheckBoxState(t.Nodes, tvct, Checked, ColumnIndex);
            }
        }

        /// <summary>
        /// 单元格点击回调函数
        /// </summary>
        /// <param name="e">继承父类</param>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            // A right click only makes the clicked cell the active one; it never expands or
            // collapses anything.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Sheets[0].ActiveRowIndex = e.Row;
                Sheets[0].ActiveColumnIndex = e.Column;
            }
            if (!e.ColumnFooter && !e.RowHeader && !e.ColumnHeader && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PigeonholeTreeViewCellType tvct = null;
                // Headers, footers, empty cells and rows past the end of TreeMode are ignored, so
                // clicks on spare rows never index outside the node list.
                if (Sheets[0].Columns[e.Column].CellType is PigeonholeTreeViewCellType
                    && Sheets[0].Cells[e.Row, e.Column].Value != null)
                {
                    tvct = Sheets[0].Columns[e.Column].CellType as PigeonholeTreeViewCellType;
                    if (tvct != null)
                    {
                        if (e.Row < tvct.TreeMode.Count)
                        {
                            System.Windows.Forms.TreeNode tn = tvct.TreeMode[e.Row];
                            ChangeNodeState(tn, tvct);
                        }
                    }
                }
            }
            base.OnCellClick(e);
        }

        /// <summary>
        /// 构建归档目录tree的树形表结构
        /// </summary>
        /// <param name="tree">归档目录树结构</param>
        public void BuildPigeonholeTreeGrid(System.Windows.Forms.TreeView tree)
        {
            // SetRowLabel must run before the cell type is created. It reads each node's Tag as a
            // TreeNode, and the cell type constructor then replaces every Tag with the node's row
            // index.
            int row = 0;
            SetRowLabel(ref row, tree.Nodes);
            PigeonholeTreeViewCellType cell = new PigeonholeTreeViewCellType(tree);
            cell.fpSpread1 = this;
            Sheets[0].Columns[0].CellType = cell;
            Sheets[0].Columns[0].Locked = true;
            // ExpandAllNodes finds the tree through column 0's cell type, so it only works after
            // that cell type has been assigned on the line above.
            ExpandAllNodes();

            // Trims the sheet to the rows actually written. For a tree of A with children A1 and
            // A2, followed by B, row ends at 4, and rows 0 to 3 hold A, A1, A2 and B.
            ActiveSheet.RowCount = row;
        }
        /// <summary>
        /// 构建tree的树形表结构
        /// </summary>
        /// <param name="tree">树结构</param>
        public void BuildTreeGrid(System.Windows.Forms.TreeView tree)
        {
            // Same steps, in the same order, as BuildPigeonholeTreeGrid.
            int row = 0;
            SetRowLabel(ref row, tree.Nodes);
            PigeonholeTreeViewCellType cell = new PigeonholeTreeViewCellType(tree);
            cell.fpSpread1 = this;
            Sheets[0].Columns[0].CellType = cell;
            Sheets[0].Columns[0].Locked = true;
            ExpandAllNodes();

            ActiveSheet.RowCount = row;
        }

        /// <summary>
        /// Depth-first walk that writes each node's text to column 0 and advances rowIndex by one
        /// per node, so the numbering matches the order in which the cell type builds TreeMode.
        /// When the sheet is too short, rows are appended one at a time.
        /// </summary>
        private void SetRowLabel(ref int rowIndex, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (rowIndex >= ActiveSheet.RowCount)
                {
                    ActiveSheet.Rows.Add(rowIndex, 1);
                }
                ActiveSheet.Cells[rowIndex, 0].Value = node.Text;
                // A node whose image index is 16 or 4 gets a filled row: columns 1 and 3 to 5 set
                // to true, column 2 set to "1", and a grey background. If the nested tag holds a
                // UserTableInfo, its creation date goes in column 6 and the object becomes the row
                // Tag. Every other node gets false and an empty date.
                if (node.ImageIndex==16|| node.ImageIndex== 4)
                {
                    ActiveSheet.Cells[rowIndex, 1].Value = true;
                    ActiveSheet.Cells[rowIndex, 2].Value = "1";
                    System.Windows.Forms.TreeNode trn = node.Tag as System.Windows.Forms.TreeNode;
                    UserTableInfo o = trn.Tag as UserTableInfo;
                    if (o != null)
                    {
                        ActiveSheet.Cells[rowIndex, 6].Value = Convert.ToDateTime(o.CreateDatetime).ToString("yyyy-MM-dd");
                    }
                    ActiveSheet.Rows[rowIndex].Tag = o;
                    ActiveSheet.Rows[rowIndex].BackColor = SystemColors.Control;
                    ActiveSheet.Cells[rowIndex, 3].Value = true;
                    ActiveSheet.Cells[rowIndex, 4].Value = true;
                    ActiveSheet.Cells[rowIndex, 5].Value = true;
                }
                else
                {
                    ActiveSheet.Cells[rowIndex, 1].Value = false;
                    ActiveSheet.Cells[rowIndex, 2].Value = false;
                    ActiveSheet.Cells[rowIndex, 3].Value = false; 
                    ActiveSheet.Cells[rowIndex, 4].Value = false; 
                    ActiveSheet.Cells[rowIndex, 5].Value = false; 
                    ActiveSheet.Cells[rowIndex, 6].Value = string.Empty;
                }
                rowIndex++;
                if (node.Nodes.Count > 0)
                {
                    SetRowLabel(ref rowIndex, node.Nodes);
                }
            }
        }

        /// <summary>
        /// 修改节点标识
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="tvct">tree</param>
        private void ChangeNodeState(TreeNode node, PigeonholeTreeViewCellType tvct)
        {
            // A leaf has no rows to show or hide, so a click on it changes nothing.
            if (node.Nodes.Count == 0) return;
            if (node.IsExpanded)
            {
                CollapseNodes(node, tvct);
            }
            else
            {
                ExpandNodes(node, tvct);
            }
        }

        /// <summary>
        /// 折叠节点树
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="tvct">tree</param>
        private void CollapseNodes(TreeNode node, PigeonholeTreeViewCellType tvct)
        {
            // Only checked children are hidden and walked. Unchecked children, which the Tree
            // setter hides, are skipped.
            node.Collapse();
            foreach (TreeNode n in node.Nodes)
            {
                if (!n.Checked)
                {
                    continue;
                }
                int i = tvct.TreeMode.IndexOf(n);
                Sheets[0].Rows[i].Visible = false;
                CollapseNodes(n, tvct);
            }
        }

        /// <summary>
        /// 展开节点树
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="tvct">tree</param>
        private void ExpandNodes(TreeNode node, PigeonholeTreeViewCellType tvct)
        {
            // Shows each checked child's row. A child that is still collapsed is expanded and
            // walked as well, so after CollapseNodes a single click reopens the whole checked
            // subtree.
            node.Expand();
            foreach (TreeNode n in node.Nodes)
            {
                if (!n.Checked)
                {
                    continue;
                }
                int i = tvct.TreeMode.IndexOf(n);
                Sheets[0].Rows[i].Visible = true;
                if (!n.IsExpanded)
                {
                    n.Expand();
                    ExpandNodes(n, tvct);
                }
            }
        }

        /// <summary>
        /// 折叠所有节点树
        /// </summary>
        public void CollapseAllNodes()
        {
            // Needs a build method to have set column 0's cell type first; otherwise tvct is null.
            PigeonholeTreeViewCellType tvct = Sheets[0].Columns[0].CellType as PigeonholeTreeViewCellType;
            foreach (TreeNode n in tvct.TreeMode)
            {
                // Leaf nodes are skipped, so their rows keep their current visibility. Checked
                // descendants are hidden by the CollapseNodes call made for their ancestor.
                if (n.Nodes.Count <= 0) continue;
                n.Collapse();
                // The node's TreeMode index is its row; only top-level rows stay shown.
                if (n.Parent == null)
                    Sheets[0].Rows[tvct.TreeMode.IndexOf(n)].Visible = true;
                CollapseNodes(n, tvct);
            }
        }

        /// <summary>
        /// 展开所有节点树
        /// </summary>
        public void ExpandAllNodes()
        {
            PigeonholeTreeViewCellType tvct = Sheets[0].Columns[0].CellType as PigeonholeTreeViewCellType;
            foreach (TreeNode n in tvct.TreeMode)
            {
                // Every row is shown, including unchecked ones. ExpandAll then marks all
                // descendants as expanded, so ExpandNodes only reaches the direct children.
                Sheets[0].Rows[tvct.TreeMode.IndexOf(n)].Visible = true;
                if (n.Nodes.Count <= 0) continue;
                n.ExpandAll();
                ExpandNodes(n, tvct);
            }
        }
        /// <summary>
        /// Uses each node's Tag, which the cell type constructor set to its row index, to show rows
        /// of checked nodes and hide the rest.
        /// </summary>
        private void HideShowRow(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                int key = Convert.ToInt32(node.Tag);
                ActiveSheet.Rows[key].Visible = node.Checked;
                if (node.Nodes.Count > 0)
                    HideShowRow(node.Nodes);
            }
        }

        /// <summary>
        /// Matches nodes by position (Index) at each level, not by text. The target must therefore
        /// have a node at every index the source uses, level by level.
        /// </summary>
        private void CopyTree(TreeNodeCollection src_nodes, TreeNodeCollection obj_nodes)
        {
            foreach (TreeNode node in src_nodes)
            {
                obj_nodes[node.Index].Checked = node.Checked;
                if (node.Nodes.Count > 0)
                    CopyTree(node.Nodes, obj_nodes[node.Index].Nodes);
            }
        }
        public System.Windows.Forms.TreeView Tree
        {
            get
            {
                // Returns null until a build method has put a PigeonholeTreeViewCellType in column
                // 0.
                PigeonholeTreeViewCellType tvct = Sheets[0].Columns[0].CellType as PigeonholeTreeViewCellType;
                if (tvct == null)
                    return null;
                return tvct.Tree;
            }
            set
            {
                PigeonholeTreeViewCellType tvct = Sheets[0].Columns[0].CellType as PigeonholeTreeViewCellType;
                if (tvct == null)
                    return;
                // Only the Checked flags are taken from the given tree. The displayed tree keeps
                // its own nodes, and row visibility is then reset from those flags.
                CopyTree(value.Nodes, tvct.Tree.Nodes);
                HideShowRow(tvct.Tree.Nodes);
            }
        }
    }
}
