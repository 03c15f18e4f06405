/*
 * Cell type for column 0 of PigeonholeSpread that paints a tree inside each cell: dotted connector
 * lines, a plus or minus box for nodes with children, the node's image and its text. The
 * constructor flattens the TreeView depth-first into TreeMode, sets each node's Tag to its
 * position and checks every node; the spread relies on position i being sheet row i. While
 * painting, a cell finds its own row by hit-testing the owning spread, maps that row to a node,
 * and uses the node's level, siblings and ancestors to decide which lines to draw.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 归档目录控件
    /// </summary>
    public class PigeonholeTreeViewCellType : GeneralCellType
    {
        private TreeView tree_;
        /// <summary>
        /// The owning spread, which PaintCell hit-tests to find the cell's row. It must be assigned
        /// before the first paint.
        /// </summary>
        public PigeonholeSpread fpSpread1;
        /// <summary>
        /// 构建一个归档目录对象
        /// </summary>
        /// <param name="tree">归档目录tree</param>
        public PigeonholeTreeViewCellType(TreeView tree)
            : base()
        {
            tree_ = tree;
            // Check boxes make each node's Checked flag visible in the TreeView. PigeonholeSpread
            // uses that flag to decide which rows may be shown.
            tree_.CheckBoxes = true;
            TreeMode = new List<TreeNode>();
            BuildTreeList(tree.Nodes);
            int i = 0;
            foreach (TreeNode n in TreeMode)
            {
                // Tag becomes the node's row index, replacing whatever the caller stored there.
                // Every node starts checked, so every row can initially be shown.
                n.Tag = i++;
                n.Checked = true;
            }
        }

        /// <summary>
        /// 归档目录模式
        /// </summary>
        public List<TreeNode> TreeMode
        {
            get;
            set;
        }

        /// <summary>
        /// tree
        /// </summary>
        public TreeView Tree
        {
            get
            {
                return tree_;
            }
        }

        /// <summary>
        /// 绘制tree目录节点树
        /// </summary>
        /// <param name="r">单元格区域</param>
        /// <param name="appearance">单元格外观</param>
        /// <param name="value">绘出tree字符串</param>
        /// <param name="isSelected">是否被选择</param>
        /// <param name="isLocked">是否被锁定</param>
        /// <param name="zoomFactor">默认缩放为1，100%不变</param>
        public override void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // The base paint gets an empty string so it draws only the background. The text is
            // drawn further down, indented by level.
            base.PaintCell(g, r, appearance, "", isSelected, isLocked, zoomFactor);
            int wordSpace = 20; //每个层级的宽度量
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // The cell's row is found by hit-testing a point just inside its rectangle. If
                // that point lies outside any viewport, nothing more is drawn.
                HitTestInformation htInfo = fpSpread1.HitTest(r.X + 2, r.Y + 2);
                if (htInfo.ViewportInfo == null)
                {
                    return;
                }
                TreeNode currentNode = FindNode(htInfo.ViewportInfo.Row);  
                if (currentNode == null) return;
                List<TreeNode> brothers = FindBrotherNodes(currentNode);
                int brotherIndex = brothers.IndexOf(currentNode);

                bool hasChildNodes = HasChildNodes(currentNode);
                int currentLevel = GetLevel(currentNode);

                Pen pen = new Pen(new SolidBrush(Color.Gray));
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 1, 1 };
                Point point = new Point();
                // Centre of the node's connector column. For level 2 and an r.X of 0, it is 2 * 20
                // + 8 = 48, at half the row height.
                point.X = r.X + currentLevel * wordSpace + 8;
                point.Y = r.Y + r.Height / 2;
                //绘制节点
                if (hasChildNodes)
                {
                    //根节点(绘制方形图片以闭合开始的竖线)
                    var img = hasChildNodes ? (currentNode.IsExpanded ? Properties.Resources.subtract : Properties.Resources.add) : Properties.Resources.root;
                    // The plus or minus image is centred on point, and the vertical lines above
                    // and below stop at its edges so they do not cross it.
                    Rectangle rs = new Rectangle(point.X - img.Width / 2, point.Y - img.Height / 2, img.Width, img.Height);
                    //绘制根节点图片
                    g.DrawImageUnscaledAndClipped(img, rs);

                    //绘制向上的线条
                    if (brotherIndex != 0 || (brotherIndex == 0 && HasParentNode(currentNode)))
                    {
                        // The upward line joins the node to the sibling above or, for a first
                        // child, to its parent. A parent with empty text counts as no parent.
                        g.DrawLine(pen, point.X, r.Y, point.X, rs.Y - 1);
                    }
                    //绘制向下的线条
                    if (brotherIndex != brothers.Count - 1)
                    {
                        // The downward line continues to the next sibling and is left out for the
                        // last one.
                        g.DrawLine(pen, point.X, rs.Y + img.Height, point.X, r.Y + r.Height);
                    }

                    //根据父级判断,是否需要绘制竖线   
                    List<TreeNode> parents = GetAllParents(currentNode);
                    // parents is ordered root first, so parents[i] sits at level i. Its guide line
                    // at x = r.X + i * 20 + 8 is drawn unless that ancestor is the last of its
                    // siblings, since nothing follows below it.
                    for (int i = 0; i < currentLevel; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                        {
                            continue;
                        }
                        g.DrawLine(pen, r.X + i * wordSpace + 8, r.Y, r.X + i * wordSpace + 8, r.Y + r.Height);
                    }
                    //横线
                    g.DrawLine(pen, point.X + img.Width / 2 + 1, point.Y, point.X + img.Width + wordSpace / 3, point.Y);
                }
                else
                {
                    //绘制向上的线条
                    if (brotherIndex != 0 || (brotherIndex == 0 && HasParentNode(currentNode)))
                    {
                        // A leaf has no box, so the upward line ends at the row's middle, where
                        // the horizontal connector starts.
                        g.DrawLine(pen, point.X, r.Y, point.X, r.Y + r.Height / 2);
                    }
                    //绘制向下的线条
                    if (brotherIndex != brothers.Count - 1)
                    {
                        g.DrawLine(pen, point.X, r.Y + r.Height / 2, point.X, r.Y + r.Height);
                    }

                    //根据父级判断,是否需要绘制竖线   
                    List<TreeNode> parents = GetAllParents(currentNode);
                    for (int i = 0; i < currentLevel; i++)
                    {
                        if (parents.Count > i && IsEndBrother(parents[i]))
                        {
                            continue;
                        }
                        g.DrawLine(pen, r.X + i * wordSpace + 8, r.Y, r.X + i * wordSpace + 8, r.Y + r.Height);
                    }
                    //横线
                    g.DrawLine(pen, point.X, r.Y + r.Height / 2, r.X + currentLevel * wordSpace + 16 + wordSpace / 3, r.Y + r.Height / 2);

                }

                //节点图片
                var nodeImg = currentNode.TreeView.ImageList.Images[currentNode.ImageIndex];
                // The node image needs the tree's ImageList to contain ImageIndex and is offset
                // half its width right of point: a 16 pixel image spans point.X + 8 to point.X +
                // 24. The text then starts at image width + r.X + level * 20 + 16 + 6, which is 58
                // for level 1 with r.X 0.
                var rect = new Rectangle(nodeImg.Width + point.X - nodeImg.Width / 2, point.Y - nodeImg.Height / 2, nodeImg.Width, nodeImg.Height);
                //绘制节点图片
                g.DrawImageUnscaledAndClipped(nodeImg, rect);

                //绘制节点文本
                g.DrawString(value.ToString(), appearance.Font, new SolidBrush(appearance.ForeColor), nodeImg.Width + r.X + currentLevel * wordSpace + 16 + wordSpace / 3, r.Y + r.Height / 2 - 6);
            }
        }

        /// <summary>
        /// 构建归档目录tree列表
        /// </summary>
        private void BuildTreeList(TreeNodeCollection nodes)
        {
            // Pre-order walk: each node is added before its children, matching the row order
            // PigeonholeSpread.SetRowLabel writes.
            foreach (TreeNode node in nodes)
            {
                TreeMode.Add(node);
                BuildTreeList(node.Nodes);
            }
        }

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="row">行坐标</param>
        /// <returns>归档目录tree node</returns>
        private TreeNode FindNode(int row)
        {
            // Rows past the last node return null, so PaintCell draws only their background.
            if (row > TreeMode.Count - 1) return null;
            return TreeMode[row];
        }

        /// <summary>
        /// 获取节点层级
        /// </summary>
        private int GetLevel(TreeNode node)
        {
            return node.Level;
        }
        private void GetParentLevel( ref int n, TreeNode node)
        {
            if (node.Parent != null)
            {
                n = n + 1;
                GetParentLevel(ref n, node.Parent);
            }
        }

        /// <summary>
        /// 获取兄弟节点
        /// </summary>
        private List<TreeNode> FindBrotherNodes(TreeNode node)
        {
            // Top-level nodes take their siblings from the TreeView's root collection, and deeper
            // nodes from their parent's children. A null node returns null.
            if (node == null) return null;
            List<TreeNode> brothers = new List<TreeNode>();
            if (node.Level == 0)
            {
                foreach (TreeNode treeNode in tree_.Nodes)
                {
                    brothers.Add(treeNode);
                }
                return brothers;
            }
            TreeNode parent = node.Parent;
            if (parent == null)
            {
                brothers.Add(node);
                return brothers;
            }
            foreach (TreeNode treeNode in parent.Nodes)
            {
                brothers.Add(treeNode);
            }
            return brothers;
        }

        /// <summary>
        /// 判断是否兄弟节点的尾节点
        /// </summary>
        private bool IsEndBrother(TreeNode node)
        {
            // True when the node is the last of its siblings. PaintCell uses this to drop guide
            // lines under finished branches.
            List<TreeNode> brothers = FindBrotherNodes(node);
            int index = brothers.IndexOf(node);
            return index == brothers.Count - 1;
        }

        /// <summary>
        /// 判断是否是头兄弟节点
        /// </summary>
        private bool IsFirstBrother(TreeNode node)
        {
            List<TreeNode> brothers = FindBrotherNodes(node);
            int index = brothers.IndexOf(node);
            return index == 0;
        }

        /// <summary>
        /// 查询子节点
        /// </summary>
        private List<TreeNode> FindChildNodes(TreeNode node)
        {
            if (node == null) return null;
            List<TreeNode> children = new List<TreeNode>();
            foreach (TreeNode treeNode in node.Nodes)
            {
                children.Add(treeNode);
            }
            return children;
        }

        private void GetParent(ref List<TreeNode> parent_nodes, TreeNode node)
        {
            if (node.Parent != null)
            {
                parent_nodes.Add(node.Parent);
                GetParent(ref parent_nodes, node.Parent);
            }
        }
        /// <summary>
        /// GetParent collects ancestors from nearest to root. The reversed copy lists them root
        /// first, so a level-2 node yields [grandparent, parent].
        /// </summary>
        private List<TreeNode> GetAllParents(TreeNode node)
        {
            List<TreeNode> list = new List<TreeNode>();
            GetParent(ref list, node);
            List<TreeNode> parents = new List<TreeNode>();

            for (int i = list.Count - 1; i >= 0; i--)
            {
                parents.Add(list[i]);
            }
            return parents;
        }

        /// <summary>
        /// 是否含有子节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>是/否</returns>
        private bool HasChildNodes(TreeNode node)
        {
            if (node == null) return false;
            return node.Nodes.Count > 0;
        }

        /// <summary>
        /// 是否有父节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <returns>是/否</returns>
        private bool HasParentNode(TreeNode node)
        {
            if (node == null) return false;
            // A parent whose Text is empty is treated as no parent, so no upward line is drawn for
            // its first child.
            return node.Parent != null && node.Parent.Text != "";
        }
    }
}
