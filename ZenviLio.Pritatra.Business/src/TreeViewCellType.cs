/*
 * Paints column 0 of a CFpSpread as a tree. Each row shows the node's text indented by level,
 * dotted connector lines, an add or subtract image for nodes with children, and the node's icon
 * from its TreeView's ImageList. The constructor flattens the tree into TreeMode in pre-order, so
 * list index equals row index. PaintCell recovers a cell's row by hit-testing, looks the node up
 * in TreeMode, and uses sibling and ancestor positions to decide which connector segments to draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using FarPoint.Win.Spread;
using System.Drawing.Drawing2D;
using ZenviLio.Pritatra.Common;
namespace ZenviLio.Pritatra.Business
{
    public class TreeViewCellType : GeneralCellType
    {
        /// <summary>
        /// Must be set before the first paint, since PaintCell hit-tests on it.
        /// CFpSpread.BuildTreeGrid sets it.
        /// </summary>
        public CFpSpread fpSpread1;
        /// <summary>
        /// Holds all nodes in pre-order, so a node's position in this list is its sheet row index.
        /// CFpSpread calls IndexOf on this list to map a node back to its row.
        /// </summary>
        public List<TreeNode> TreeMode { get; set; }
        private TreeView tree_;
        /// <summary>
        /// Turns on check boxes for the tree, flattens it, and checks every node. It replaces every
        /// node's Tag with its pre-order index, so root A with children B and C get 0, 1 and 2, and
        /// any earlier Tag value is lost.
        /// </summary>
        public TreeViewCellType(TreeView tree)
        {
            tree_ = tree;
            tree_.CheckBoxes = true;
            this.TreeMode = new List<TreeNode>();

            BuildTreeList(tree.Nodes);
            int i = 0;
            foreach (TreeNode node in TreeMode)
            {
                node.Tag = i++;
                node.Checked = true;
            }
        }
        public TreeView Tree
        {
            get { return tree_; }
        }

        /// <summary>
        /// Calls the base painter with empty text to draw only the background, then draws the tree
        /// parts itself. Those parts are drawn only for non-empty values whose row the hit test
        /// finds.
        /// </summary>
        public override void PaintCell(System.Drawing.Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);

            // Indent per level in pixels. A node at level 2 centres its connector at r.X + 2 × 20
            // + 8 = r.X + 48.
            int p_width = 20;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // Hit-tests a point just inside the cell to recover its row, which indexes
                // TreeMode.
                HitTestInformation ht = fpSpread1.HitTest(r.X + 2, r.Y + 2);
                if (ht.ViewportInfo == null)
                {
                    return;
                }
                TreeNode curNode = FindNode(ht.ViewportInfo.Row);
                if (curNode == null) return;
                List<TreeNode> brothers = FindBrotherNodes(curNode);
                int cur_index = brothers.IndexOf(curNode);
                bool hasChild = HasChildNodes(curNode);
                int level = GetLevel(curNode);
                Pen pen = new Pen(new SolidBrush(Color.Gray));
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 1f, 1f };

                Point cp = new Point();
                cp.X = r.X + level * p_width + 8;
                cp.Y = r.Y + r.Height / 2;
                if (hasChild)
                {
                    // Chooses the subtract image when the node is expanded and the add image
                    // otherwise, centred on the connector point.
                    Image img = hasChild ? curNode.IsExpanded ? global::ZenviLio.Pritatra.Business.Properties.Resources.subtract 
                        : global::ZenviLio.Pritatra.Business.Properties.Resources.add : global::ZenviLio.Pritatra.Business.Properties.Resources.root;

                    Rectangle r05 = new Rectangle(cp.X - img.Width / 2, cp.Y - img.Height / 2, img.Width, img.Height);
                    g.DrawImageUnscaledAndClipped(img, r05);
                    // Draws the upper half of the vertical connector for every node except the
                    // first top-level one. A parent with empty text counts as no parent here.
                    if (cur_index != 0 || (cur_index == 0 && HasParentNode(curNode)))
                    {
                        g.DrawLine(pen, cp.X, r.Y, cp.X, r05.Y - 1);                        
                    }
                    // The lower half continues down only when a later sibling follows.
                    if (cur_index != brothers.Count - 1)
                    {
                        g.DrawLine(pen, cp.X, r05.Y + img.Height, cp.X, r.Y + r.Height);
                    }
                    // For each ancestor level i, draws a full-height guide at r.X + i × 20 + 8
                    // unless that ancestor is the last of its siblings. GetAllParents lists
                    // ancestors root first, so parents[i] is the level-i ancestor.
                    List<TreeNode> parents = GetAllParents(curNode);
                    for (int i = 0; i < level; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                            continue;
                        g.DrawLine(pen, r.X + i * p_width + 8, r.Y, r.X + i * p_width + 8, r.Y + r.Height);
                    }
                    // Horizontal stub from the image's right edge to cp.X + image width + 6, where
                    // 6 is 20 / 3 in integer division.
                    g.DrawLine(pen, cp.X + img.Width / 2 + 1, cp.Y, cp.X + img.Width + p_width / 3, cp.Y);
                }
                else
                {
                    if (cur_index != 0 || (cur_index == 0 && HasParentNode(curNode)))
                    {
                        g.DrawLine(pen, cp.X, r.Y, cp.X, r.Y + r.Height / 2);
                    }
                    if (cur_index != brothers.Count - 1)
                    {
                        g.DrawLine(pen, cp.X, r.Y + r.Height / 2, cp.X, r.Y + r.Height);
                    }
                    List<TreeNode> parents = GetAllParents(curNode);
                    for (int i = 0; i < level; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                            continue;
                        g.DrawLine(pen, r.X + i * p_width + 8, r.Y, r.X + i * p_width + 8, r.Y + r.Height);
                    }
                    // Leaves draw the stub from the connector to r.X + level × 20 + 22. At level 1
                    // that runs from r.X + 28 to r.X + 42.
                    g.DrawLine(pen, cp.X, r.Y + r.Height / 2, r.X + (level * p_width) + 16 + p_width / 3, r.Y + r.Height / 2);
                }

                // Takes the node's icon from its TreeView's ImageList, so the tree needs one. The
                // icon is centred one icon-width right of the connector, and the text follows at
                // one icon-width past r.X + level × 20 + 22, about 6 pixels above the middle.
                Image folderimg = curNode.TreeView.ImageList.Images[curNode.ImageIndex];
                Rectangle r1 = new Rectangle(folderimg.Width + cp.X - folderimg.Width / 2, cp.Y - folderimg.Height / 2, folderimg.Width, folderimg.Height);
                g.DrawImageUnscaledAndClipped(folderimg, r1);

                g.DrawString(value.ToString(), appearance.Font, new SolidBrush(appearance.ForeColor), folderimg.Width + r.X + level * p_width + 16 + p_width / 3, r.Y + r.Height / 2 - 6);
            }
        }

        private void BuildTreeList(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                TreeMode.Add(node);
                // Adds each node before its children, which gives pre-order.
                BuildTreeList(node.Nodes);
            }
        }

        private TreeNode FindNode(int row)
        {
            // Returns null for rows past the last node.
            if (row > TreeMode.Count - 1) return null;
            return TreeMode[row];
        }

        private int GetLevel(TreeNode node)
        {
            return node.Level;
        }

        /// <summary>
        /// Adds one to n for each ancestor, so a level-2 node adds 2.
        /// </summary>
        private void GetParentLevel(ref int n, TreeNode node)
        {
            if (node.Parent != null)
            {
                n++;
                GetParentLevel(ref n, node.Parent);
            }
        }
        /// <summary>
        /// 获取节点的兄弟节点
        /// </summary>
        /// <param name="node"></param>
        private List<TreeNode> FindBrotherNodes(TreeNode node)
        {
            if (node == null) return null;

            List<TreeNode> brothers = new List<TreeNode>();
            // Top-level siblings come from the tree's own Nodes because their Parent is null.
            // Otherwise the siblings are the parent's children in display order, including the
            // node itself.
            if (node.Level == 0)
            {
                foreach (TreeNode item in tree_.Nodes)
                {
                    brothers.Add(item);
                }
                return brothers;
            }
            TreeNode parent = node.Parent;
            if (parent == null)
            {
                brothers.Add(node);
                return brothers;
            }
            foreach (TreeNode item in parent.Nodes)
            {
                brothers.Add(item);
            }
            return brothers;
        }

        /// <summary>
        /// 判断是否末兄弟
        /// </summary>
        /// <param name="node"></param>
        private bool IsEndBrother(TreeNode node)
        {
            List<TreeNode> brothers = FindBrotherNodes(node);
            int index = brothers.IndexOf(node);
            return index == brothers.Count - 1;
        }

        /// <summary>
        /// 判断是否首兄弟
        /// </summary>
        /// <param name="node"></param>
        private bool IsFirstBrother(TreeNode node)
        {
            List<TreeNode> brothers = FindBrotherNodes(node);
            int index = brothers.IndexOf(node);
            return index == 0;
        }

        /// <summary>
        /// 按顺序查找子节点
        /// </summary>
        /// <param name="node"></param>
        private List<TreeNode> FindChildNodes(TreeNode node)
        {
            if (node == null) return null;
            List<TreeNode> child_nodes = new List<TreeNode>();
            foreach (TreeNode child_node in node.Nodes)
            {
                child_nodes.Add(child_node);
            }
            return child_nodes;
        }

        /// <summary>
        /// Appends ancestors nearest first.
        /// </summary>
        private void GetParent(ref List<TreeNode> parent_nodes, TreeNode node)
        {
            if (node.Parent != null)
            {
                parent_nodes.Add(node.Parent);
                GetParent(ref parent_nodes, node.Parent);
            }
        }

        /// <summary>
        /// Returns ancestors root first. For D under C under A, GetParent yields C, A and this
        /// returns A, C.
        /// </summary>
        private List<TreeNode> GetAllParents(TreeNode node)
        {
            List<TreeNode> oldParents = new List<TreeNode>();
            GetParent(ref oldParents, node);
            List<TreeNode> newParents = new List<TreeNode>();
            for (int i = oldParents.Count - 1; i >= 0; i--)
            {
                newParents.Add(oldParents[i]);
            }
            return newParents;
        }

        private bool HasChildNodes(TreeNode node)
        {
            if (node == null) return false;
            return node.Nodes.Count > 0;
        }

        private bool HasParentNode(TreeNode node)
        {
            if (node == null) return false;
            // A parent whose text is empty is treated as absent.
            return node.Parent != null && node.Parent.Text != "";
        }

    }
}
