// 查找模板窗口，按关键字在目录节点的名称和表格编号中查找，可定位或按模板新建表格。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 查找模板：“定位”发出 PositionTable，“新建表格”发出 CreateTable，参数的 TempletTreeNodeCollection 为选中的节点
    /// </summary>
    public class frmFindTemplet : BForm
    {
        /// <summary>
        /// Keyword box; its trimmed text is the search key.
        /// </summary>
        private TextBox m_txtKey;
        /// <summary>
        /// Result list; each row's Tag holds the matched TreeNode, which Raise reads back. More
        /// than one row can be selected, so an event can carry several nodes.
        /// </summary>
        private ListView m_lvResult;

        /// <summary>
        /// canCreate only decides whether the create button is visible; the locate button is always
        /// shown.
        /// </summary>
        public frmFindTemplet(bool canCreate)
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(560, 420);
            Label label = new Label { Location = new Point(12, 15), AutoSize = true, Text = "关键字：" };
            this.m_txtKey = new TextBox { Name = "txtKey", Location = new Point(66, 11), Size = new Size(384, 21) };
            Button btnFind = new Button { Location = new Point(460, 10), Size = new Size(80, this.btnOK.Height), Text = "查找" };
            btnFind.Click += new EventHandler(this.btnFind_Click);
            this.m_lvResult = new ListView { Location = new Point(12, 42), Size = new Size(528, 312), View = View.Details };
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Columns.Add("编号", 90);
            this.m_lvResult.Columns.Add("名称", 260);
            this.m_lvResult.Columns.Add("上级目录", 170);
            // Double-clicking a result does the same as the locate button.
            this.m_lvResult.DoubleClick += new EventHandler(this.btnOK_Click);
            Button btnCreate = new Button { Location = new Point(12, this.btnOK.Top), Size = new Size(80, this.btnOK.Height), Text = "新建表格", Visible = canCreate };
            btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.panelCenter.Controls.AddRange(new Control[] { label, this.m_txtKey, btnFind, this.m_lvResult, btnCreate });
            this.btnOK.Text = "定位";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += (s, e) => this.Close();
            // Enter runs the search, not locate.
            this.AcceptButton = btnFind;
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "查找模板";
            this.ShowButtons(false, false, false, true);
            this.ActiveControl = this.m_txtKey;
        }

        /// <summary>
        /// Nodes to search, set by the caller before searching; while null, a search only clears
        /// the list.
        /// </summary>
        public List<TreeNode> TableTreeNodes { get; set; }
        /// <summary>
        /// Not used by the search; copied into the arguments of every event raised.
        /// </summary>
        public bool IsDataPigeonhole { get; set; }
        public event EventHandler<NewTableEventArgs> CreateTable;
        public event EventHandler<NewTableEventArgs> PositionTable;

        private void btnFind_Click(object sender, EventArgs e)
        {
            string key = this.m_txtKey.Text.Trim();
            this.m_lvResult.Items.Clear();
            // An empty key or a missing node list leaves the result list empty and shows no
            // message.
            if (key == string.Empty || this.TableTreeNodes == null) return;
            foreach (TreeNode node in this.TableTreeNodes)
            {
                TempletTable table = node.Tag as TempletTable;
                // A node whose Tag is not a TempletTable, or whose number is null, is matched on
                // its name only and gets an empty number column.
                string number = table == null ? string.Empty : table.TempletTableNO ?? string.Empty;
                // Case-insensitive substring match on name or number: key "ab" finds a node named
                // "Xab1" and one numbered "AB-02".
                if (node.Text.IndexOf(key, StringComparison.OrdinalIgnoreCase) < 0 && number.IndexOf(key, StringComparison.OrdinalIgnoreCase) < 0) continue;
                // The third column is the parent node's text; a top-level node gets an empty one.
                ListViewItem item = new ListViewItem(new string[] { number, node.Text, node.Parent == null ? string.Empty : node.Parent.Text });
                item.Tag = node;
                this.m_lvResult.Items.Add(item);
            }
            if (this.m_lvResult.Items.Count == 0)
            {
                MessageBox.Show(this, "没有找到符合条件的模板.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Raise(this.PositionTable);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            this.Raise(this.CreateTable);
        }

        /// <summary>
        /// Shared by locate and create: at least one row must be selected, then the nodes of all
        /// selected rows go into one list. The window stays open afterwards, and with no subscriber
        /// nothing happens.
        /// </summary>
        private void Raise(EventHandler<NewTableEventArgs> handler)
        {
            if (this.m_lvResult.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "请先选择一个模板.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (ListViewItem item in this.m_lvResult.SelectedItems)
            {
                nodes.Add((TreeNode)item.Tag);
            }
            handler?.Invoke(this, new NewTableEventArgs { TempletTreeNodeCollection = nodes, IsDataPigeonhole = this.IsDataPigeonhole });
        }
    }
}
