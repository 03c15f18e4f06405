/*
 * Extends the FarPoint spreadsheet so that sheet 0 shows a WinForms TreeView with one row per
 * node. Column 0 is drawn by TreeViewCellType, column 1 holds true/false, column 2 a whole number,
 * columns 3 and 4 true/false, and column 5 a date. BuildTreeGrid fills the rows depth-first and
 * then installs the cell type, whose TreeMode list maps each row index to its node in the same
 * order. Left clicks on a tree cell expand or collapse a node by showing or hiding its
 * descendants' rows. The Tree property syncs check states and row visibility from another tree.
 */
using System;
using System.ComponentModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using System.Drawing;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    public class CFpSpread : FarPoint.Win.Spread.FpSpread
    {

        private System.ComponentModel.IContainer components = null;
        public CFpSpread()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Registers the control with the given container so that it is disposed along with it. It
        /// then runs the same initialization as the parameterless constructor.
        /// </summary>
        public CFpSpread(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Only clicks in column 1 are handled here. The row's column-1 value, compared
        /// case-insensitively with "true", is copied to column 1 of every descendant row of that
        /// row's node. This needs BuildTreeGrid to have installed the tree cell type on column 0,
        /// and the base handler still runs afterwards.
        /// </summary>
        protected override void OnButtonClicked(EditorNotifyEventArgs e)
        {
            if (e.Column == 1)
            {
                TreeViewCellType tvct = Sheets[0].Columns[0].CellType as TreeViewCellType;
                TreeNode node = tvct.TreeMode[e.Row];
                bool Checked = Sheets[0].Cells[e.Row, 1].Value.ToString().ToLower() == "true";
                #region 子节点
                SetCheckBoxState(node.Nodes, tvct, Checked);

                #endregion
            }
            base.OnButtonClicked(e);
        }

        /// <summary>
        /// Walks the subtree depth-first and finds each node's row through its position in
        /// TreeMode.
        /// </summary>
        private void SetCheckBoxState(TreeNodeCollection node, TreeViewCellType tvct, bool Checked)
        {
            foreach (TreeNode item in node)
            {
                this.Sheets[0].Cells[tvct.TreeMode.IndexOf(item), 1].Value = Checked;
                SetCheckBoxState(item.Nodes, tvct, Checked);
            }
        }

        /// <summary>
        /// A right click only moves the active cell to the clicked cell. A left click on a data
        /// cell whose column uses TreeViewCellType and holds a value toggles that row's node. Rows
        /// at or beyond the TreeMode count are ignored.
        /// </summary>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Sheets[0].ActiveRowIndex = e.Row;
                Sheets[0].ActiveColumnIndex = e.Column;

            }
            if (!e.ColumnFooter && !e.RowHeader && !e.ColumnHeader && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeViewCellType tvct = null;
                if (Sheets[0].Columns[e.Column].CellType is TreeViewCellType && Sheets[0].Cells[e.Row, e.Column].Value != null)
                {
                    tvct = Sheets[0].Columns[e.Column].CellType as TreeViewCellType;
                    if (tvct != null)
                    {
                        if (e.Row < tvct.TreeMode.Count)
                        {
                            TreeNode node = tvct.TreeMode[e.Row];
                            ChangeNodeState(node, tvct);
                        }
                    }
                }
            }
            base.OnCellClick(e);
        }

        /// <summary>
        /// Call order matters here. SetRowLabel reads each node's Tag as a TreeNode, and the
        /// TreeViewCellType constructor then replaces every Tag with the node's row index, so
        /// swapping the two steps would break the row fill. Setting RowCount last drops any rows
        /// left past the last node.
        /// </summary>
        public void BuildTreeGrid(TreeView tree)
        {
            //扩展列
            int count = 0;
            SetRowLabel(ref count, tree.Nodes);

            TreeViewCellType tvct = new TreeViewCellType(tree);
            tvct.fpSpread1 = this;
            Sheets[0].Columns[0].CellType = tvct;
            Sheets[0].Columns[0].Locked = true;
            // Column 2 shows whole numbers only.
            Sheets[0].Columns[2].CellType = new NumberCellType() { DecimalPlaces = 0 };

            #region 初始化扩展流程树
            // Needs Columns[0].CellType to be set just above. It makes every row visible and
            // expands all nodes.
            this.ExpandAllNodes();
            #endregion
            ActiveSheet.RowCount = count;
        }

        //绑定行标签
        private void SetRowLabel(ref int rowIndex, TreeNodeCollection nodes)
        {
            // Fills rows in depth-first pre-order, advancing rowIndex once per node and inserting
            // a row whenever rowIndex reaches the current row count. For example, a tree A with
            // children B and C fills rows 0, 1 and 2 with A, B and C. TreeViewCellType builds
            // TreeMode in the same order, which keeps rows and nodes in step.
            foreach (TreeNode node in nodes)
            {
                if (!(rowIndex < ActiveSheet.RowCount))
                {
                    #region 新增行AddRow
                    ActiveSheet.Rows.Add(rowIndex, 1);
                    #endregion
                }
                #region 绑定数据


                ActiveSheet.Cells[rowIndex, 0].Value =node.Text;
                // Table and Note nodes carry another TreeNode in their Tag, whose own Tag may be a
                // UserTableInfo. Their rows get true in columns 1, 3 and 4, "1" in column 2, the
                // creation date as yyyy-MM-dd in column 5 when info exists, the info as row Tag,
                // and a Control back colour. All other rows get false and an empty count.
                if (node.ImageIndex == (int)TreeImageList.Table || node.ImageIndex == (int)TreeImageList.Note)
                {
                    ActiveSheet.Cells[rowIndex, 1].Value = true;
                    ActiveSheet.Cells[rowIndex, 2].Value = "1";

                    TreeNode newnode = node.Tag as TreeNode;

                    UserTableInfo info = newnode.Tag as UserTableInfo;
                    if (info != null)
                    {
                        ActiveSheet.Cells[rowIndex, 5].Value = Convert.ToDateTime(info.CreateDatetime).ToString("yyyy-MM-dd");
                    }
                    ActiveSheet.Rows[rowIndex].Tag = info;
                    #region 设置锁定状态

                    ActiveSheet.Rows[rowIndex].BackColor = SystemColors.Control;
                    ActiveSheet.Cells[rowIndex, 3].Value = true;
                    ActiveSheet.Cells[rowIndex, 4].Value = true;
                    #endregion
                }
                else
                {
                    ActiveSheet.Cells[rowIndex, 1].Value =false;
                    ActiveSheet.Cells[rowIndex, 2].Value = string.Empty ;
                    ActiveSheet.Cells[rowIndex, 3].Value = false;
                    ActiveSheet.Cells[rowIndex, 4].Value = false;
                }
                #endregion

                rowIndex++;
                //绑定子节点
                if (node.Nodes.Count > 0)
                {
                    SetRowLabel(ref rowIndex, node.Nodes);
                }

            }
        }

        //TreeViewCellType单元格内折叠节点
        private void ChangeNodeState(TreeNode node, TreeViewCellType tvct)
        {
            // Leaf nodes have no rows to show or hide, so the click does nothing.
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
        /// Collapses the node and every checked descendant and hides their rows. Unchecked children
        /// are skipped together with their whole subtrees.
        /// </summary>
        private void CollapseNodes(TreeNode node, TreeViewCellType tvct)
        {
            node.Collapse();
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Checked == false) continue;
                #region 隐藏行Hide
                int rt = tvct.TreeMode.IndexOf(childNode);
                Sheets[0].Rows[rt].Visible = false;
                #endregion

                CollapseNodes(childNode, tvct);
            }
        }

        /// <summary>
        /// Shows the rows of checked children and recurses only into children not yet expanded,
        /// expanding them first. Rows of unchecked children are left as they are.
        /// </summary>
        private void ExpandNodes(TreeNode node, TreeViewCellType tvct)
        {
            node.Expand();
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Checked == false) continue;
                #region 显示行Show
                int rt = tvct.TreeMode.IndexOf(childNode);
                Sheets[0].Rows[rt].Visible = true;
                #endregion
                if (!childNode.IsExpanded)
                {
                    childNode.Expand();
                    ExpandNodes(childNode, tvct);
                }
            }
        }

        #region 对外接口

        //收缩
        public void CollapseAllNodes()
        {
            TreeViewCellType tvct = Sheets[0].Columns[0].CellType as TreeViewCellType;
            // Collapses every node that has children. Top-level ones get their own row shown, and
            // the rows of all their checked descendants are hidden.
            foreach (TreeNode node in tvct.TreeMode)
            {
                if (node.Nodes.Count <= 0) continue;
                node.Collapse();
                #region 显示行
                if (node.Parent == null)
                    Sheets[0].Rows[tvct.TreeMode.IndexOf(node)].Visible = true;
                #endregion
                CollapseNodes(node, tvct);
            }
        }
        //扩展
        public void ExpandAllNodes()
        {
            TreeViewCellType tvct = Sheets[0].Columns[0].CellType as TreeViewCellType;
            // Shows every row, including rows of unchecked nodes, and then expands each node that
            // has children.
            foreach (TreeNode node in tvct.TreeMode)
            {
                #region 显示行
                Sheets[0].Rows[tvct.TreeMode.IndexOf(node)].Visible = true;
                #endregion
                if (node.Nodes.Count <= 0) continue;
                node.ExpandAll();
                ExpandNodes(node, tvct);
            }
        }

        //设置行的显示与隐藏
        private void HideShowRow(TreeNodeCollection nodes)
        {
            // node.Tag holds the row index set by the TreeViewCellType constructor, so each row's
            // visibility follows its node's checked state.
            foreach (TreeNode node in nodes)
            {
                int row = Convert.ToInt32(node.Tag);
                ActiveSheet.Rows[row].Visible = node.Checked;
                if (node.Nodes.Count > 0)
                    HideShowRow(node.Nodes);
            }
        }

        /// <summary>
        /// Copies Checked flags by position (node.Index), so the source tree must have the same
        /// shape as the target.
        /// </summary>
        private void CopyTree( TreeNodeCollection src_nodes, TreeNodeCollection obj_nodes)
        {
            foreach (TreeNode node in src_nodes)
            {
                obj_nodes[node.Index].Checked = node.Checked;
                if (node.Nodes.Count > 0)
                    CopyTree(node.Nodes, obj_nodes[node.Index].Nodes);
            }
        }
        /// <summary>
        /// The getter returns the tree behind column 0, or null before BuildTreeGrid. The setter
        /// does not replace that tree: it copies the given tree's check states into it, then hides
        /// rows of unchecked nodes and shows the rest.
        /// </summary>
        public TreeView Tree
        {
            get
            {
                TreeViewCellType tvct = Sheets[0].Columns[0].CellType as TreeViewCellType;
                if (tvct == null) return null;
                return tvct.Tree;
            }
            set
            {
                TreeViewCellType tvct = Sheets[0].Columns[0].CellType as TreeViewCellType;
                if (tvct == null) return;
                CopyTree(value.Nodes, tvct.Tree.Nodes);
                HideShowRow(tvct.Tree.Nodes);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CFpSpread
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
