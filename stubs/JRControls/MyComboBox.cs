// 替代品：控件库 JRControls 中的 MyComboBox。
// 下拉部分换成一棵树（或勾选列表）的 ComboBox：打开时在下方弹出 ToolStripDropDown，选中节点后把节点文字放进 Text。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JRControls
{
    /// <summary>
    /// Shows a tree or checked list in a ToolStripDropDown below the box in place of the native
    /// list. OnDropDown posts ShowPopup, which closes the native list and shows the control that
    /// CtlType picks (none for Normal), sized to the box width and 240 pixels high. A left click on
    /// a node off its plus/minus sign, or Enter on the selected node, copies the node text into
    /// Text and closes the popup. In the checked list, each check change writes the checked items
    /// into Text, joined by commas.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        // 设计器里出现过 (TypeC)99，未列出的值都按树处理
        public enum TypeC
        {
            Normal = 0,
            TreeView = 1,
            CheckedListBox = 2
        }

        private readonly ToolStripDropDown m_DropDown = new PopupDropDown { Padding = Padding.Empty };
        private TreeView m_TreeView;
        private CheckedListBox m_CheckedListBox;

        public MyComboBox()
        {
        }

        public MyComboBox(IContainer container) : this()
        {
            container.Add(this);
        }

        public TypeC CtlType { get; set; }

        public TreeView TreeView
        {
            get { return m_TreeView; }
            set
            {
                if (m_TreeView != null)
                {
                    m_TreeView.NodeMouseClick -= TreeNodeMouseClick;
                    m_TreeView.KeyDown -= TreeKeyDown;
                }
                m_TreeView = value;
                if (value != null)
                {
                    value.NodeMouseClick += TreeNodeMouseClick;
                    value.KeyDown += TreeKeyDown;
                }
            }
        }

        public CheckedListBox CheckedListBox
        {
            get { return m_CheckedListBox; }
            set
            {
                if (m_CheckedListBox != null)
                {
                    m_CheckedListBox.ItemCheck -= ListItemCheck;
                }
                m_CheckedListBox = value;
                if (value != null)
                {
                    value.CheckOnClick = true;
                    value.ItemCheck += ListItemCheck;
                }
            }
        }

        public void SetDropDown(TreeView tv)
        {
            TreeView = tv;
            CtlType = TypeC.TreeView;
        }

        private Control PopupControl
        {
            get { return CtlType == TypeC.Normal ? null : CtlType == TypeC.CheckedListBox ? (Control)m_CheckedListBox : m_TreeView; }
        }

        // 原生列表打开时立即收起，改为弹出树
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (PopupControl != null)
            {
                BeginInvoke((MethodInvoker)ShowPopup);
            }
        }

        private void ShowPopup()
        {
            DroppedDown = false;
            Control c = PopupControl;
            if (c == null || m_DropDown.Visible)
            {
                return;
            }
            // Mono 按宿主旧尺寸摆放控件，所以每次都先定尺寸和字体再放进下拉框
            m_DropDown.Items.Clear();
            m_DropDown.Font = Font;
            c.Font = Font;
            c.Size = new Size(Width, 240);
            m_DropDown.Items.Add(new ToolStripControlHost(c) { AutoSize = false, Size = c.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            m_DropDown.Show(this, new Point(0, Height));
            c.Focus();
        }

        private void TreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 点 +/- 只展开或折叠
            if (e.Button == MouseButtons.Left && m_TreeView.HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus)
            {
                Pick(e.Node.Text);
            }
        }

        private void TreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_TreeView.SelectedNode != null)
            {
                Pick(m_TreeView.SelectedNode.Text);
            }
        }

        // ItemCheck 在勾选状态改变之前触发，所以稍后再取勾选项
        private void ListItemCheck(object sender, ItemCheckEventArgs e)
        {
            BeginInvoke((MethodInvoker)(() => Text = string.Join(",", m_CheckedListBox.CheckedItems.Cast<object>())));
        }

        private void Pick(string text)
        {
            m_DropDown.Close();
            Text = text;
            Focus();
        }

        // 下拉框自己只处理 Esc，方向键和回车留给树
        private class PopupDropDown : ToolStripDropDown
        {
            protected override bool ProcessDialogKey(Keys keyData)
            {
                return keyData == Keys.Escape && base.ProcessDialogKey(keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 弹出的树由调用方负责释放
                m_DropDown.Items.Clear();
                m_DropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
