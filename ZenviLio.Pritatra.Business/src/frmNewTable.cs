// 新建表格窗口，按模板一次新建一张或多张表格（每行一个表格名称）。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 新建表格：确定后 TableNames 为输入的非空表格名称
    /// </summary>
    public class frmNewTable : BForm
    {
        private Label m_lblTemplet;
        private TextBox m_txtNames;
        /// <summary>
        /// Number of names to generate, limited to 1 through 100.
        /// </summary>
        private NumericUpDown m_nudCount;
        // 窗口打开时的名称，第一行为空时从它生成
        private readonly string m_TableText;

        /// <summary>
        /// Only e.TableText is used: the starting name.
        /// </summary>
        public frmNewTable(string caption, NewTableEventArgs e)
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(420, 330);
            this.m_lblTemplet = new Label { Location = new Point(12, 12), Size = new Size(390, 22), AutoEllipsis = true };
            Label label = new Label { Location = new Point(12, 38), AutoSize = true, Text = "表格名称（每行一个）：" };
            this.m_txtNames = new TextBox { Name = "txtNames", Location = new Point(12, 58), Size = new Size(390, 204) };
            this.m_txtNames.Multiline = true;
            this.m_txtNames.AcceptsReturn = true;
            this.m_txtNames.ScrollBars = ScrollBars.Vertical;
            // The same text is kept in m_TableText as the fallback for btnCreate_Click.
            this.m_txtNames.Text = this.m_TableText = e.TableText;
            Label labelCount = new Label { Location = new Point(12, this.btnOK.Top + 4), AutoSize = true, Text = "数量：" };
            this.m_nudCount = new CountUpDown { Location = new Point(52, this.btnOK.Top + 1), Size = new Size(60, 21), Minimum = 1, Maximum = 100 };
            Button btnCreate = new Button { Location = new Point(120, this.btnOK.Top), Size = new Size(80, this.btnOK.Height), Text = "生成名称" };
            btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.panelCenter.Controls.AddRange(new Control[] { this.m_lblTemplet, label, this.m_txtNames, labelCount, this.m_nudCount, btnCreate });
            this.btnCancel.Text = "取消";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = caption;
            this.ShowButtons(false, false, false, true);
            this.ActiveControl = this.m_txtNames;
        }

        /// <summary>
        /// 所用模板的名称，只用于显示
        /// </summary>
        public string TempletText
        {
            // The raw name is kept in Tag, so the getter returns it without the label's prefix.
            get { return this.m_lblTemplet.Tag as string; }
            set
            {
                this.m_lblTemplet.Tag = value;
                this.m_lblTemplet.Text = "模板：" + value;
            }
        }

        /// <summary>
        /// Null until OK is accepted.
        /// </summary>
        public string[] TableNames { get; private set; }

        /// <summary>
        /// 按第一行的名称生成指定数量的名称：“名称”之后是“名称(2)”“名称(3)”…；第一行已带“(n)”时从 n 往后编；第一行为空时从窗口打开时的名称生成
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            string first = this.m_txtNames.Lines.Length > 0 ? this.m_txtNames.Lines[0].Trim() : string.Empty;
            if (first == string.Empty) first = this.m_TableText;
            // The first group is greedy: "A(1)(2)" gives name "A(1)" and start 2; a line without a
            // trailing "(n)" uses the whole line with start 1.
            Match m = Regex.Match(first, @"^(.*)\((\d+)\)$");
            string name = m.Success ? m.Groups[1].Value : first;
            int start = m.Success ? int.Parse(m.Groups[2].Value) : 1;
            // Example: "Sheet(3)" with count 3 gives Sheet(3), Sheet(4), Sheet(5); "Sheet" with
            // count 3 gives Sheet, Sheet(2), Sheet(3).
            string[] lines = new string[(int)this.m_nudCount.Value];
            for (int i = 0; i < lines.Length; i++)
            {
                // Number 1 is never written: "Sheet(1)" with count 2 gives "Sheet" and "Sheet(2)".
                lines[i] = start + i == 1 ? name : string.Format("{0}({1})", name, start + i);
            }
            // Replaces every line, so lines below the first are discarded.
            this.m_txtNames.Lines = lines;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            // Each line is trimmed and blank ones skipped; order and duplicates are kept.
            foreach (string line in this.m_txtNames.Lines)
            {
                if (line.Trim() != string.Empty)
                {
                    names.Add(line.Trim());
                }
            }
            if (names.Count == 0)
            {
                MessageBox.Show(this, "请输入表格名称.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.TableNames = names.ToArray();
            this.DialogResult = DialogResult.OK;
        }
    }
}
