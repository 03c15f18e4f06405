// 数据连接查看窗口，列出表页中所有单元格、行、列的绑定标记（Tag）及其位置。
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 数据连接查看：每个带 Tag 的单元格（如 B3）、行（第 3 行）、列（第 B 列）一行
    /// </summary>
    public class frmConnView : BForm
    {
        public frmConnView(SheetView sheet)
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(460, 420);
            ListView list = new ListView { Location = new Point(12, 12), Size = new Size(430, 340), View = View.Details, FullRowSelect = true };
            list.Columns.Add("位置", 100);
            list.Columns.Add("数据连接", 300);
            // Cells are listed first, row by row, then row tags, then column tags, so a cell and
            // its row can both appear.
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    // The address is written as a spreadsheet reference; for example, r=2 and c=1
                    // give B3.
                    Add(list, ColumnName(c) + (r + 1), sheet.Cells[r, c].Tag);
                }
            }
            for (int r = 0; r < sheet.RowCount; r++)
            {
                Add(list, string.Format("第 {0} 行", r + 1), sheet.Rows[r].Tag);
            }
            for (int c = 0; c < sheet.ColumnCount; c++)
            {
                Add(list, string.Format("第 {0} 列", ColumnName(c)), sheet.Columns[c].Tag);
            }
            this.panelCenter.Controls.Add(list);
            this.btnOK.Visible = false;
            this.CancelButton = this.btnCancel;
            // The count shown covers only the listed, non-empty tags.
            this.FormText = this.Text = string.Format("数据连接查看 - {0}（共 {1} 项）", sheet.SheetName, list.Items.Count);
            this.ShowButtons(false, false, false, true);
        }

        private static void Add(ListView list, string address, object tag)
        {
            // Skips null tags and tags whose text is empty, so untagged cells add nothing.
            if (tag != null && tag.ToString() != string.Empty)
            {
                list.Items.Add(new ListViewItem(new string[] { address, tag.ToString() }));
            }
        }

        // 列号转列名：0→A，25→Z，26→AA
        private static string ColumnName(int c)
        {
            string name = string.Empty;
            // Bijective base 26 with A=1, starting from c+1. For example, c=27 becomes 28;
            // (28-1)%26=1 gives B, then (28-1)/26=1 gives A, so the result is AB.
            for (c++; c > 0; c = (c - 1) / 26)
            {
                name = (char)('A' + (c - 1) % 26) + name;
            }
            return name;
        }
    }
}
