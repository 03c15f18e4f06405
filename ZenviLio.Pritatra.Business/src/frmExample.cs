/*
 * Shows the stored examples of one template table. The left list is filled from LocalExample rows,
 * and choosing an item decompresses its stored table and opens it in the spreadsheet preview. The
 * template comes from the TreeNode passed in, whose Tag must be a TempletTable; its ID, kept after
 * Load, drives loading, reloading and clearing. Toolbar buttons either raise Apply2Table or
 * NewExampleTable with the selected example and a proposed number and name, or delete examples.
 * Deletion happens one by one through LocalExample.Delete, or all at once with a direct delete of
 * every row for the template.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using System.Data;
using System.Data.SQLite;
using ZenviLio.Pritatra.Data;


namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 表格范例窗口
    /// </summary>
    public partial class frmExample : BForm
    {
        private IDataBase m_IDBLocalfile;
        private TreeNode m_TempletNode;
        /// <summary>
        /// Stays null when the node's Tag is not a TempletTable. In that case deleting skips the
        /// reload and clear-all does nothing.
        /// </summary>
        private string m_TempletTableID = null;
        /// <summary>
        /// 应用范例到表格
        /// </summary>
        public event EventHandler<NewExampleTableEventArgs> Apply2Table;
        /// <summary>
        /// 新建表格
        /// </summary>
        public event EventHandler<NewTableEventArgs> NewExampleTable;

        public frmExample(IDataBase IDBLocalfile, TreeNode TempletNode)
        {
            InitializeComponent();
            MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            m_IDBLocalfile = IDBLocalfile;
            m_TempletNode = TempletNode;
            this.CanResize = true;
            this.ShowBoxControl = false;
            this.ShowBoxMin = false;
            FormText = "表格范例";
        }

        private void frmExample_Load(object sender, EventArgs e)
        {
            TempletTable table = m_TempletNode.Tag as TempletTable;
            if (table == null)
            {
                return;
            }
            m_TempletTableID = table.TempletTableID;

            LoadExample(m_TempletTableID);
            // The first item is selected on a 1 ms timer tick after Load returns, not inside Load.
            // That selection fires lvExample_SelectedIndexChanged, which opens the example in the
            // preview.
            timerLoaded.Interval = 1;
            timerLoaded.Enabled = true;
        }

        private void timerLoaded_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first, so the first item is selected only once.
            timerLoaded.Enabled = false;
            if (lvExample.Items.Count > 0)
            {
                lvExample.Items[0].Selected = true;
            }
        }

        private void lvExample_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when a selection is cleared, and then there is nothing to open.
            if (lvExample.SelectedItems == null || lvExample.SelectedItems.Count == 0)
                return;
            try
            {
                // Apply stays disabled while the preview loads. Any error while opening is
                // swallowed, and the finally block always re-enables the button.
                tsbApply2Table.Enabled = false;
                LocalExample example = lvExample.SelectedItems[0].Tag as LocalExample;
                OpenLocalExampleStream(example);
            }
            catch
            { }
            finally
            {
                tsbApply2Table.Enabled = true;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }
        /// <summary>
        /// 根据本地范例对象打开表格
        /// </summary>
        /// <param name="example"></param>
        public void OpenLocalExampleStream(LocalExample example)
        {
            if (example.ExampleTableObject == null)
                return;
            // ExampleTableObject holds compressed bytes. They are decompressed, wrapped in a
            // stream and rewound so the spreadsheet reads from the start.
            MemoryStream stream = Function.ByteArray2Stream(Function.Decompress(example.ExampleTableObject as byte[]));
            if (stream.Position != 0)
                stream.Position = 0;
            // Only the two known file types are opened. Any other type leaves the preview and
            // fpSpread1.Tag on the previous example.
            if (example.ExampleTableObjectFileType == TableObjectFileType.FarPointJRTable)
            {
                fpSpread1.Open(stream);
                fpSpread1.Tag = example;
            }
            else if (example.ExampleTableObjectFileType == TableObjectFileType.Excel)
            {
                fpSpread1.OpenExcel(stream);
                fpSpread1.Tag = example;
            }
        }

        /// <summary>
        /// Copies the trimmed text at the same row and column of the given preview sheet into cell,
        /// but only when that text is not empty, so blank preview cells keep the target's text. Any
        /// exception is logged and the cell is left unchanged.
        /// </summary>
        public void SetText(Cell cell, int SheetIndex)
        {
            try
            {
                string text = fpSpread1.Sheets[SheetIndex].Cells[cell.Row.Index, cell.Column.Index].Text.Trim();
                if (text != string.Empty)
                {
                    cell.Text = text;
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        public void LoadExample(string TempletTableID)
        {
            lvExample.Items.Clear();
            // Quotes in the ID are doubled so the string literal stays intact, and a null ID is
            // queried as an empty string.
            DataTable dt = m_IDBLocalfile.Query(string.Format("select * from LocalExample where TempletTableID='{0}'", (TempletTableID ?? string.Empty).Replace("'", "''")));
            foreach (DataRow row in dt.Rows)
            {
                LocalExample example = new LocalExample(m_IDBLocalfile, row);
                ListViewItem item = new ListViewItem();
                item.ImageIndex = 0;
                item.Text = example.ExampleText;
                item.Tag = example;
                lvExample.Items.Add(item);
            }
        }


        /// <summary>
        /// 应用范例到表格
        /// </summary>
        private void tsbApply2Table_Click(object sender, EventArgs e)
        {
            if (lvExample.SelectedItems == null || lvExample.SelectedItems.Count == 0)
            {
                DialogResult result =
                MessageBox.Show(this, "请选择范例.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            if (Apply2Table == null)
                return;
            // Number is the template node's child count plus one, as three digits: a node with 4
            // children gives "005". Of the two events, only this one also carries the template
            // node.
            Apply2Table(this, new NewExampleTableEventArgs()
            {
                Number = (m_TempletNode.Nodes.Count + 1).ToString("d3"),
                IsExample = true,
                ExampleObject = lvExample.SelectedItems[0].Tag as LocalExample,
                TableText = Function.GetNewTableName2(m_TempletNode, m_TempletNode.Text),
                TempletTreeNode = m_TempletNode,
            });
        }

        /// <summary>
        /// 新建表格
        /// </summary>
        private void tsbNewTable_Click(object sender, EventArgs e)
        {
            if (lvExample.SelectedItems == null || lvExample.SelectedItems.Count == 0)
            {
                DialogResult result =
                MessageBox.Show(this, "请选择范例.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // With no subscriber, the click only checks the selection.
            if (NewExampleTable == null)
                return;
            NewExampleTable(this, new NewTableEventArgs()
            {
                Number = (m_TempletNode.Nodes.Count + 1).ToString("d3"),
                IsExample = true,
                ExampleObject = lvExample.SelectedItems[0].Tag as LocalExample,
                TableText = Function.GetNewTableName2(m_TempletNode, m_TempletNode.Text),
            });
        }


        private void tsbDeleteExample_Click(object sender, EventArgs e)
        {
            if (lvExample.SelectedItems == null || lvExample.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "请选择范例.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                
                return;
            }

            DialogResult result =
            MessageBox.Show(this,"删除选择的范例，请确认.","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
                return;

            // Each selected example is deleted through its own Delete, and the preview is reset
            // after each one.
            foreach (ListViewItem item in lvExample.SelectedItems)
            {
                LocalExample example = item.Tag as LocalExample;
                if (example != null)
                {
                    example.Delete();
                    fpSpread1.Reset();
                }
            }

            if (m_TempletTableID == null)
                return;
            // Rebuilds the list from the database. Selecting the first remaining example then
            // reloads the preview through the selection handler.
            LoadExample(m_TempletTableID);

            if (lvExample.Items.Count > 0)
            {
                lvExample.Items[0].Selected = true;
            }
        }

        private void tsbClearExample_Click(object sender, EventArgs e)
        {
            if (m_TempletTableID == null)
                return;

            DialogResult result =
            MessageBox.Show(this, "删除下面所有范例，请确认.", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
                return;

            // The list and the preview are cleared before the database delete. That delete removes
            // every LocalExample row of this template in one statement instead of going through
            // LocalExample.Delete.
            lvExample.Items.Clear();
            fpSpread1.Reset();
            m_IDBLocalfile.ExecuteSql("delete from LocalExample where TempletTableID=@TempletTableID", new SQLiteParameter[] { new SQLiteParameter("@TempletTableID", m_TempletTableID) });
        }
    }
}
