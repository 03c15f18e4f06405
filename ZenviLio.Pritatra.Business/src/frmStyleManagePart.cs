/*
 * Edits a list of style strings shown as radio buttons in panelStyle, and saves that list to the
 * LocalPartStyle table when OK is pressed. Each style is up to five pieces joined by '~', and each
 * piece is a prefix, a combo box item and a suffix taken from one of the five editor rows. On
 * load, each stored row becomes a radio button. Add, modify, delete and clear change only those
 * buttons in memory. Checking a button fills the editor rows back from its text. OK replaces the
 * table's contents with the current button texts and exposes them through Styles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmStyleManagePart : BForm
    {
        /// <summary>
        /// Database read on load and rewritten on OK. It is supplied by the caller and is not
        /// disposed here.
        /// </summary>
        IDataBase m_IDBLocalfile;

        /// <summary>
        /// The combo boxes start on items 1, 2, 3 and 4, with the fifth on item 0. Item 0 is the
        /// empty choice, which the style builders skip.
        /// </summary>
        public frmStyleManagePart(IDataBase IDBLocalfile)
        {
            InitializeComponent();
            m_IDBLocalfile = IDBLocalfile;
            HiddleButtons();
            FormText = "部位样式管理";
            cbbStyle1.SelectedIndex = 1;
            cbbStyle2.SelectedIndex = 2;
            cbbStyle3.SelectedIndex = 3;
            cbbStyle4.SelectedIndex = 4;
            cbbStyle5.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds one radio button per stored row, labelled from column 1.
        /// </summary>
        private void frmStyleManagePart_Load(object sender, EventArgs e)
        {
            DataTable dt = m_IDBLocalfile.Query("select * from LocalPartStyle");
            foreach (DataRow r in dt.Rows)
            {
                RadioButton rdbStyle = new RadioButton();
                // Removing before adding keeps the handler subscribed exactly once.
                rdbStyle.CheckedChanged -= RadioButtonCheckedChanged;
                rdbStyle.CheckedChanged += RadioButtonCheckedChanged;
                rdbStyle.Text = r[1].ToString();
                rdbStyle.Dock = DockStyle.Top;
                this.panelStyle.Controls.Add(rdbStyle);
                // Docked controls lay out from the back of the z-order, so bringing each new
                // button to the front places it below the earlier ones. It also moves the button
                // to index 0 of panelStyle.Controls, so enumeration runs newest first.
                rdbStyle.BringToFront();
            }
        }

        /// <summary>
        /// Snapshots the current rows, empties the table, then inserts one row per button with a
        /// fresh Guid as its id.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable oldStyles = m_IDBLocalfile.Query("select * from LocalPartStyle");
            m_IDBLocalfile.ExecuteSql("delete from LocalPartStyle");
            int index = 1;
            bool success = true;
            List<string> styles = new List<string>();
            foreach(Control c in panelStyle.Controls)
            {
                styles.Add(c.Text);
                // Doubling single quotes keeps the text inside the SQL literal; for example, a'b
                // is written as 'a''b'.
                string sql = string.Format("insert into LocalPartStyle values('{0}','{1}',{2})", Guid.NewGuid().ToString(), (c.Text ?? string.Empty).Replace("'", "''"), index);
                // Because of the short-circuit, once an insert affects no rows, the remaining
                // inserts are not executed.
                success = success && m_IDBLocalfile.ExecuteSql(sql) > 0;
            }
            // On any failed insert the table is emptied again, the previously stored rows are put
            // back and the on-screen list is kept.
            if (!success)
            {
                m_IDBLocalfile.ExecuteSql("delete from LocalPartStyle");
                // Restores each old row with its original id, text and sort value, passed as
                // parameters.
                foreach (DataRow r in oldStyles.Rows)
                    m_IDBLocalfile.ExecuteSql("insert into LocalPartStyle values(@PartStyleID,@Text,@Sort)", new SQLiteParameter("@PartStyleID", r[0]), new SQLiteParameter("@Text", r[1]), new SQLiteParameter("@Sort", r[2]));
                MessageBox.Show(this, "部位样式编辑失败，请稍后再试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Holds the texts in panelStyle.Controls order. An empty panel yields an empty
                // table and an empty array.
                Styles = styles.ToArray();
                // Setting DialogResult on a modally shown form closes it.
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Texts saved by the last successful OK; null before then.
        /// </summary>
        public string[] Styles
        {
            get;
            set;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
           this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds a style from the five rows and appends it as a new radio button unless it is
        /// empty or already listed.
        /// </summary>
        private void btnAddStyle_Click(object sender, EventArgs e)
        {
            ComboBox[] cbbs = new ComboBox[] { cbbStyle1, cbbStyle2, cbbStyle3,cbbStyle4,cbbStyle5 };
            List<int> cbbIndexes = new List<int>();
            bool hasRepeat = false;
            foreach(ComboBox cbb in cbbs)
            {
                // Only non-empty choices must be distinct, so several rows may sit on item 0. For
                // example, selections 1, 2, 1, 0, 0 stop at the third box.
                if (cbb.SelectedIndex > 0 && cbbIndexes.Exists(i => i == cbb.SelectedIndex))
                {
                    hasRepeat = true;
                    break;
                }
                cbbIndexes.Add(cbb.SelectedIndex);
            }
            if (hasRepeat)
            {
                MessageBox.Show(this, "部位组成部分有重复，请重新设置.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            string style = string.Empty;
            // Each used row contributes prefix + item + suffix + '~'. Empty rows add nothing, so a
            // style built from rows 1 and 3 has only two pieces and is later reloaded into rows 1
            // and 2.
            style += cbbStyle1.SelectedIndex == 0 ? string.Empty : txtPrefix1.Text + cbbStyle1.Text + txtPostfix1.Text + "~";
            style += cbbStyle2.SelectedIndex == 0 ? string.Empty : txtPrefix2.Text + cbbStyle2.Text + txtPostfix2.Text + "~";
            style += cbbStyle3.SelectedIndex == 0 ? string.Empty : txtPrefix3.Text + cbbStyle3.Text + txtPostfix3.Text + "~";
            style += cbbStyle4.SelectedIndex == 0 ? string.Empty : txtPrefix4.Text + cbbStyle4.Text + txtPostfix4.Text + "~";
            style += cbbStyle5.SelectedIndex == 0 ? string.Empty : txtPrefix5.Text + cbbStyle5.Text + txtPostfix5.Text + "~";
            // Trimming drops the trailing separator, so "AxB~CyD~" becomes "AxB~CyD".
            style = style.Replace("~~", "~").Trim(new char[] { '~' });
            // Happens when all five combo boxes are on item 0.
            if (style == string.Empty)
            {
                MessageBox.Show(this, "样式不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            bool exist = false;
            // Duplicates are detected by exact, case-sensitive text equality.
            foreach (Control c in panelStyle.Controls)
            {
                RadioButton rdbStyle =c as RadioButton;
                if (c == null)
                    continue;
                if(rdbStyle.Text == style)
                {
                    exist = true;
                    MessageBox.Show(this, "已存在相同的样式，请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
                }
            }
            if (exist)
                return;
            // Set up the same way as on load, so the new button appears at the bottom of the list.
            RadioButton rdbNewStyle = new RadioButton();
            rdbNewStyle.CheckedChanged -= RadioButtonCheckedChanged;
            rdbNewStyle.CheckedChanged += RadioButtonCheckedChanged;
            rdbNewStyle.Text = style;
            rdbNewStyle.Dock = DockStyle.Top;
            this.panelStyle.Controls.Add(rdbNewStyle);
            rdbNewStyle.BringToFront();
        }

        /// <summary>
        /// Fills the editor rows from a checked button's text. Unchecking also raises
        /// CheckedChanged, so only the newly checked button is processed.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;
            if (!rdb.Checked)
                return;
            string[] styles = (sender as RadioButton).Text.Split(new char[] { '~' });
            if (styles == null || styles.Length == 0)
                return;
            // Resetting first leaves unused rows on the empty choice.
            cbbStyle1.SelectedIndex = 0;
            cbbStyle2.SelectedIndex = 0;
            cbbStyle3.SelectedIndex = 0;
            cbbStyle4.SelectedIndex = 0;
            cbbStyle5.SelectedIndex = 0;
            string[] defaultCombinStyle = new string[] { "楼层", "施工段", "构件", "分部分项" };
            // Piece i drives row i + 1, whose controls are found by name in panelCenter. Rows past
            // the fifth find no control and are skipped by the null checks.
            for (int i = 0; i <= styles.Length -1; i++)
            {
                foreach (var c in defaultCombinStyle)
                {
                    // If a piece contains more than one of these items, the last matching item in
                    // this list sets the row.
                    if (styles[i].Contains(c))
                    {
                        Control ctr = panelCenter.Controls["cbbStyle" + (i + 1).ToString()];
                        if (ctr != null)
                        {
                            // Setting the text selects the matching item in the list.
                            ctr.Text = c;
                        }
                        Control pft = panelCenter.Controls["txtPrefix" + (i + 1).ToString()];
                        // Suppose a piece has 7 characters and a 2-character item starts at index
                        // 3. The prefix is then the first 3 characters, and the suffix length is 7
                        // - 3 - 2 = 2.
                        int index = styles[i].IndexOf(c);
                        // A prefix or suffix box whose piece has no prefix or suffix is emptied.
                        if (pft != null)
                        {
                            pft.Text = index > 0 ? styles[i].Substring(0, index) : string.Empty;
                        }
                        Control psf = panelCenter.Controls["txtPostfix" + (i + 1).ToString()];
                        int lenght = styles[i].Length - styles[i].IndexOf(c) - c.Length;
                        if (psf != null)
                        {
                            psf.Text = lenght > 0 ? styles[i].Substring(styles[i].IndexOf(c) + c.Length,lenght) : string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the style from the rows exactly as Add does, then renames the checked button to
        /// the new text.
        /// </summary>
        private void btnModifyStyle_Click(object sender, EventArgs e)
        {
            ComboBox[] cbbs = new ComboBox[] { cbbStyle1, cbbStyle2, cbbStyle3, cbbStyle4, cbbStyle5 };
            List<int> cbbIndexes = new List<int>();
            bool hasRepeat = false;
            foreach (ComboBox cbb in cbbs)
            {
                if (cbb.SelectedIndex > 0 && cbbIndexes.Exists(i => i == cbb.SelectedIndex))
                {
                    hasRepeat = true;
                    break;
                }
                cbbIndexes.Add(cbb.SelectedIndex);
            }
            if (hasRepeat)
            {
                MessageBox.Show(this, "部位组成部分有重复，请重新设置.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            string style = string.Empty;
            style += cbbStyle1.SelectedIndex == 0 ? string.Empty : txtPrefix1.Text + cbbStyle1.Text + txtPostfix1.Text + "~";
            style += cbbStyle2.SelectedIndex == 0 ? string.Empty : txtPrefix2.Text + cbbStyle2.Text + txtPostfix2.Text + "~";
            style += cbbStyle3.SelectedIndex == 0 ? string.Empty : txtPrefix3.Text + cbbStyle3.Text + txtPostfix3.Text + "~";
            style += cbbStyle4.SelectedIndex == 0 ? string.Empty : txtPrefix4.Text + cbbStyle4.Text + txtPostfix4.Text + "~";
            style += cbbStyle5.SelectedIndex == 0 ? string.Empty : txtPrefix5.Text + cbbStyle5.Text + txtPostfix5.Text + "~";
            style = style.Replace("~~", "~").Trim(new char[] { '~' });
            if (style == string.Empty)
            {
                MessageBox.Show(this, "样式不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            bool exist = false;
            foreach (Control c in panelStyle.Controls)
            {
                RadioButton rdbStyle = c as RadioButton;
                if (c == null)
                    continue;
                if (rdbStyle.Text == style)
                {
                    exist = true;
                    // If the text matches the checked button itself, the edit changes nothing,
                    // which gets a different message from a clash with another button.
                    if (rdbStyle.Checked)
                    {
                        MessageBox.Show(this, "样式没有改变.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(this, "已存在相同的样式，请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    break;
                }
            }
            if (exist)
                return;
            // If no button is checked, nothing is renamed.
            foreach (Control c in panelStyle.Controls)
            {
                RadioButton rdbStyle = c as RadioButton;
                if(rdbStyle.Checked)
                {
                    rdbStyle.Text = style;
                }
            }
        }

        /// <summary>
        /// Radio buttons in one container are mutually exclusive, so at most one button is checked
        /// and the loop stops after removing it.
        /// </summary>
        private void btnDeleteStyle_Click(object sender, EventArgs e)
        {
            foreach (Control c in panelStyle.Controls)
            {
                RadioButton rdbStyle = c as RadioButton;
                if (rdbStyle.Checked)
                {
                    panelStyle.Controls.Remove(rdbStyle);
                    break;
                }
            }
        }

        /// <summary>
        /// Empties only the on-screen list; the table changes only when OK is pressed.
        /// </summary>
        private void btnClearStyle_Click(object sender, EventArgs e)
        {
            panelStyle.Controls.Clear();
        }

        /// <summary>
        /// Empty handler that the designer attaches to panelStyle.Paint.
        /// </summary>
        private void panelStyle_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void panelCenter_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
