/*
 * Edits one ordered list of text entries kept in a local database table: LocalFloor when the tab
 * index is 0, LocalBuilding when it is 1, LocalConstruction when it is 2. The constructor stores
 * the database and the index, and Load reads that table by sort order into the matching grid and
 * removes the other two tab pages. While the dialog is open, the grid is edited in memory only:
 * add, delete, move up and move down each renumber the row headers afterwards, and the generate
 * buttons build labels by putting a number in place of "？" in a style template. OK empties the
 * table, writes every grid row back with a new GUID and a 1-based sort value, exposes the texts
 * through ReturnStringArray and sets DialogResult. m_TabIndex decides both the table read in Load
 * and the table written in OK, so it must stay the same between the two calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmOtherManagePart : BForm
    {
        /// <summary>
        /// Database handed in by the caller; Load calls Query on it and OK calls ExecuteSql on it.
        /// </summary>
        IDataBase m_IDBLocalfile;
        /// <summary>
        /// 0, 1 or 2 selects the floor, building-segment or construction list; any other value
        /// leaves all three pages in place, loads nothing, and OK then writes nothing.
        /// </summary>
        private int m_TabIndex = -1;
        /// <summary>
        /// Every combo box is set to index 0 here because the generate handlers call
        /// SelectedItem.ToString() and branch on SelectedIndex, and they expect a selection to
        /// already exist.
        /// </summary>
        public frmOtherManagePart(IDataBase IDBLocalfile, int tabindex)
        {
            InitializeComponent();
            m_TabIndex = tabindex;
            m_IDBLocalfile = IDBLocalfile;
            HiddleButtons();
            this.FormText = "设置";
            cbbFloorDownStyle.SelectedIndex = 0;
            cbbFloorInfoSoft.SelectedIndex = 0;
            cbbFloorNumberFormat.SelectedIndex = 0;
            cbbFloorUpStyle.SelectedIndex = 0;
            cbbPartNumber.SelectedIndex = 0;
            cbbPartStyle.SelectedIndex = 0;
            cbbPartSort.SelectedIndex = 0;
        }

        /// <summary>
        /// Only one page survives, so the dialog edits exactly one table per opening.
        /// </summary>
        private void frmOtherManagePart_Load(object sender, System.EventArgs e)
        {
            if (m_TabIndex == 0)
            {
                DataTable dt = m_IDBLocalfile.Query("select * from LocalFloor order by sort asc");
                BindDataTable(dgvFloor, dt);
                // Higher indices are removed first: removing index 1 first would shift the last
                // page down to index 1, and RemoveAt(2) would then be out of range on a two-page
                // collection.
                tabControl1.TabPages.RemoveAt(2);
                tabControl1.TabPages.RemoveAt(1);
                ReSetHeaderText(dgvFloor);
            }
            else if (m_TabIndex == 1)
            {
                DataTable dt = m_IDBLocalfile.Query("select * from LocalBuilding order by sort asc");
                BindDataTable(dgvBuilding, dt);
                // The kept page is selected before the others go; Mono leaves the remaining page
                // hidden when the selected page is removed.
                tabControl1.SelectedIndex = 1;
                tabControl1.TabPages.RemoveAt(2);
                tabControl1.TabPages.RemoveAt(0);
                ReSetHeaderText(dgvBuilding);
            }
            else if (m_TabIndex == 2)
            {
                DataTable dt = m_IDBLocalfile.Query("select * from LocalConstruction order by sort asc");
                BindDataTable(dgvConstruction, dt);
                tabControl1.SelectedIndex = 2;
                // Same high-to-low removal order as the other branches, for the same indexing
                // reason.
                tabControl1.TabPages.RemoveAt(1);
                tabControl1.TabPages.RemoveAt(0);
                ReSetHeaderText(dgvConstruction);
            }
        }

        /// <summary>
        /// Rewrites the whole table from the grid: all rows are deleted, then one insert per grid
        /// row in display order, so three rows get sort values 1, 2 and 3.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            List<string> datalist = new List<string>();
            bool isEdit_OK = true;
            int sort = 1;
            string tablename = string.Empty;
            string sql;
            if (m_TabIndex == 0)
            {
                m_IDBLocalfile.ExecuteSql("delete from LocalFloor");
                tablename = "LocalFloor";
                foreach (DataGridViewRow dr in dgvFloor.Rows)
                {
                    datalist.Add(dr.Cells[0].Value.ToString());
                    // The insert has no column list, so its values fill the table's columns in
                    // order: a new GUID, the cell text with each ' doubled so it can sit inside
                    // the quoted literal (A'B is written as 'A''B'), and the sort number.
                    sql = string.Format("insert into LocalFloor values('{0}','{1}',{2})", System.Guid.NewGuid().ToString(), dr.Cells[0].Value.ToString().Replace("'", "''"), sort);
                    // Because of the && short-circuit, ExecuteSql is no longer called for any
                    // later row once one insert reports zero affected rows.
                    isEdit_OK = isEdit_OK && m_IDBLocalfile.ExecuteSql(sql) > 0;
                    sort++;
                }
                // Filled from the grid texts before the success check, so it holds the list even
                // when the write fails.
                ReturnStringArray = datalist.ToArray();
            }
            else if (m_TabIndex == 1)
            {
                m_IDBLocalfile.ExecuteSql("delete from LocalBuilding");
                tablename = "LocalBuilding";
                foreach (DataGridViewRow dr in dgvBuilding.Rows)
                {
                    datalist.Add(dr.Cells[0].Value.ToString());
                    sql = string.Format("insert into LocalBuilding values('{0}','{1}',{2})", System.Guid.NewGuid().ToString(), dr.Cells[0].Value.ToString().Replace("'", "''"), sort);
                    isEdit_OK = isEdit_OK && m_IDBLocalfile.ExecuteSql(sql) > 0;
                    sort++;
                }
                ReturnStringArray = datalist.ToArray();
            }
            else if (m_TabIndex == 2)
            {
                m_IDBLocalfile.ExecuteSql("delete from LocalConstruction");
                tablename = "LocalConstruction";
                foreach (DataGridViewRow dr in dgvConstruction.Rows)
                {
                    datalist.Add(dr.Cells[0].Value.ToString());
                    sql = string.Format("insert into LocalConstruction values('{0}','{1}',{2})", System.Guid.NewGuid().ToString(), dr.Cells[0].Value.ToString().Replace("'", "''"), sort);
                    isEdit_OK = isEdit_OK && m_IDBLocalfile.ExecuteSql(sql) > 0;
                    sort++;
                }
                ReturnStringArray = datalist.ToArray();
            }

            // On failure the table is emptied again and the dialog closes with Cancel; on success
            // it closes with OK.
            if (!isEdit_OK)
            {
                m_IDBLocalfile.ExecuteSql("delete from " + tablename);
                MessageBox.Show(this, "部位样式编辑失败，请稍后再试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void tabPage1_Click(object sender, System.EventArgs e)
        {

        }

        private void panelCenter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// If a blank row already exists, that row is selected and nothing is added, so repeated
        /// clicks never create a second blank row.
        /// </summary>
        private void btnAddConstruction_Click(object sender, System.EventArgs e)
        {
            bool isSel = false;
            foreach (DataGridViewRow dr in dgvConstruction.Rows)
            {
                if (dr.Cells[0].Value.ToString() == string.Empty)
                {
                    dr.Selected = true;
                    isSel = true;
                    break;
                }
            }
            if (isSel)
                return;
            dgvConstruction.Rows.Add();
            dgvConstruction.Rows[dgvConstruction.Rows.Count - 1].Cells[0].Value = "";
            dgvConstruction.Rows[dgvConstruction.Rows.Count - 1].Selected = true;
            ReSetHeaderText(dgvConstruction);
        }

        /// <summary>
        /// MultiSelect is off in the designer, so SelectedRows holds at most one row and only that
        /// row is removed.
        /// </summary>
        private void btnDeleteConstruction_Click(object sender, System.EventArgs e)
        {
            if (dgvConstruction.SelectedRows == null || dgvConstruction.SelectedRows.Count == 0)
                return;
            dgvConstruction.Rows.RemoveAt(dgvConstruction.SelectedRows[0].Index);
            ReSetHeaderText(dgvConstruction);
        }

        /// <summary>
        /// The row itself stays where it is: the cell text is swapped with the row above and the
        /// selection moves up with it. Selecting index 2 swaps the texts of rows 2 and 1 and
        /// selects 1; at index 0 nothing happens.
        /// </summary>
        private void btnUpConstruction_Click(object sender, System.EventArgs e)
        {
            if (dgvConstruction.SelectedRows == null || dgvConstruction.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvConstruction.SelectedRows[0].Index;
            if (m_SelectedRow == 0)
                return;
            string st1 = dgvConstruction.Rows[m_SelectedRow - 1].Cells[0].Value.ToString();
            dgvConstruction.Rows[m_SelectedRow - 1].Cells[0].Value = dgvConstruction.SelectedRows[0].Cells[0].Value;
            dgvConstruction.SelectedRows[0].Cells[0].Value = st1;

            dgvConstruction.Rows[m_SelectedRow].Selected = false;
            dgvConstruction.Rows[m_SelectedRow - 1].Selected = true;
            ReSetHeaderText(dgvConstruction);
        }

        /// <summary>
        /// Mirror of the move-up handler: the text is swapped with the row below, and nothing
        /// happens on the last row.
        /// </summary>
        private void btnDownConstruction_Click(object sender, System.EventArgs e)
        {
            if (dgvConstruction.SelectedRows == null || dgvConstruction.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvConstruction.SelectedRows[0].Index;
            if (m_SelectedRow == dgvConstruction.Rows.Count - 1)
                return;
            string st1 = dgvConstruction.Rows[m_SelectedRow + 1].Cells[0].Value.ToString();
            dgvConstruction.Rows[m_SelectedRow + 1].Cells[0].Value = dgvConstruction.SelectedRows[0].Cells[0].Value;
            dgvConstruction.SelectedRows[0].Cells[0].Value = st1;
            dgvConstruction.Rows[m_SelectedRow].Selected = false;
            dgvConstruction.Rows[m_SelectedRow + 1].Selected = true;
            ReSetHeaderText(dgvConstruction);
        }

        /// <summary>
        /// Row headers hold stored values, not computed ones, so every handler that adds, removes
        /// or reorders rows calls this afterwards. Without it, deleting row 2 of 4 would leave
        /// headers 1, 3, 4.
        /// </summary>
        private void ReSetHeaderText(DataGridView DGV)
        {
            int index = 1;
            foreach (DataGridViewRow dr in DGV.Rows)
            {
                dr.HeaderCell.Value = index.ToString();
                index++;
            }
        }

        private void btnAddBuilding_Click(object sender, System.EventArgs e)
        {
            bool isSel = false;
            foreach (DataGridViewRow dr in dgvBuilding.Rows)
            {
                if (dr.Cells[0].Value.ToString() == string.Empty)
                {
                    dr.Selected = true;
                    isSel = true;
                    break;
                }
            }
            if (isSel)
                return;
            dgvBuilding.Rows.Add();
            dgvBuilding.Rows[dgvBuilding.Rows.Count - 1].Cells[0].Value = "";
            dgvBuilding.Rows[dgvBuilding.Rows.Count - 1].Selected = true;
            ReSetHeaderText(dgvBuilding);
        }

        private void btnDeleteBuilding_Click(object sender, System.EventArgs e)
        {
            if (dgvBuilding.SelectedRows == null || dgvBuilding.SelectedRows.Count == 0)
                return;
            dgvBuilding.Rows.RemoveAt(dgvBuilding.SelectedRows[0].Index);
            ReSetHeaderText(dgvBuilding);
        }

        private void btnUpBuilding_Click(object sender, System.EventArgs e)
        {
            if (dgvBuilding.SelectedRows == null || dgvBuilding.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvBuilding.SelectedRows[0].Index;
            if (m_SelectedRow == 0)
                return;
            string st1 = dgvBuilding.Rows[m_SelectedRow - 1].Cells[0].Value.ToString();
            dgvBuilding.Rows[m_SelectedRow - 1].Cells[0].Value = dgvBuilding.SelectedRows[0].Cells[0].Value;
            dgvBuilding.SelectedRows[0].Cells[0].Value = st1;

            dgvBuilding.Rows[m_SelectedRow].Selected = false;
            dgvBuilding.Rows[m_SelectedRow - 1].Selected = true;
            ReSetHeaderText(dgvBuilding);
        }

        private void btnDownBuilding_Click(object sender, System.EventArgs e)
        {
            if (dgvBuilding.SelectedRows == null || dgvBuilding.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvBuilding.SelectedRows[0].Index;
            if (m_SelectedRow == dgvBuilding.Rows.Count - 1)
                return;
            string st1 = dgvBuilding.Rows[m_SelectedRow + 1].Cells[0].Value.ToString();
            dgvBuilding.Rows[m_SelectedRow + 1].Cells[0].Value = dgvBuilding.SelectedRows[0].Cells[0].Value;
            dgvBuilding.SelectedRows[0].Cells[0].Value = st1;
            dgvBuilding.Rows[m_SelectedRow].Selected = false;
            dgvBuilding.Rows[m_SelectedRow + 1].Selected = true;
            ReSetHeaderText(dgvBuilding);
        }

        /// <summary>
        /// Index 0 is empty so that a units digit of 0 adds nothing: 20 becomes 二十, not 二十 followed
        /// by a zero symbol.
        /// </summary>
        private string[] StringArray = new string[] { "","一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };

        /// <summary>
        /// Builds a Chinese numeral for 0 to 99 from the decimal digits: one digit maps straight
        /// through the table, two digits give the tens word, then 十, then the units word. Numbers
        /// with three or more digits return an empty string, so the generated label would lose its
        /// number.
        /// </summary>
        private string GetUpperNumber(int i)
        {
            string st = string.Empty;
            string sti = i.ToString();
            if (sti.Length == 1)
            {
                st = StringArray[System.Convert.ToInt32(sti)];
            }
            else if (sti.Length == 2)
            {
                string stf = sti.Substring(0, 1);
                string stb = sti.Substring(1, 1);
                // A tens digit of 1 gets no leading 一, so 12 becomes 十二 while 35 becomes 三十五.
                if (stf == "1")
                {
                    st += "十";
                }
                else
                {
                    st += StringArray[System.Convert.ToInt32(stf)] + "十";
                }
                st += StringArray[System.Convert.ToInt32(stb)];
            }
            return st;
        }

        /// <summary>
        /// Generates numbered segment labels and appends them after any rows already in the grid.
        /// cbbPartNumber index 0 uses GetUpperNumber and index 1 uses plain digits; cbbPartSort
        /// index 0 adds them as 1..N and index 1 as N..1.
        /// </summary>
        private void btnBeBuilding_Click(object sender, System.EventArgs e)
        {
            // Nothing is generated when the requested count is not larger than the current row
            // count: with 10 requested and 10 rows present, the click does nothing.
            if (numBuildingCount.Value <= dgvBuilding.Rows.Count)
                return;
            List<string> stList = new List<string>();
            string strSJD = string.Empty;
            for (int i = 1; i <= numBuildingCount.Value; i++)
            {
                strSJD = cbbPartStyle.SelectedItem.ToString();
                if (cbbPartNumber.SelectedIndex == 0)
                {
                    strSJD = strSJD.Replace("？", GetUpperNumber(i));
                }
                else if (cbbPartNumber.SelectedIndex == 1)
                {
                    strSJD = strSJD.Replace("？", i.ToString());
                }
                stList.Add(strSJD);
            }
            strSJD = string.Empty;
            int m_sel = 0;
            for (int i = 0; i < numBuildingCount.Value; i++)
            {
                dgvBuilding.Rows.Add();
                // For the second sort option the list is read from its end: with 3 labels, i = 0,
                // 1, 2 reads entries 2, 1, 0.
                m_sel = cbbPartSort.SelectedIndex == 0 ? i : stList.Count - 1 - i;
                strSJD = stList[m_sel];
                dgvBuilding.Rows[dgvBuilding.Rows.Count - 1].Cells[0].Value = strSJD;
            }
            dgvBuilding.Rows[dgvBuilding.Rows.Count - 1].Selected = true;
            ReSetHeaderText(dgvBuilding);
        }

        private void btnClearBuilding_Click(object sender, System.EventArgs e)
        {
            dgvBuilding.Rows.Clear();
        }

        /// <summary>
        /// Unlike the segment generator, this one clears the grid first and rebuilds the full floor
        /// list. Above-ground labels run 1..up and below-ground labels are built from the deepest
        /// floor to 1. With up = 3, down = 2, digits, "？层" and "负？层", ascending gives 负2层, 负1层, 1层,
        /// 2层, 3层, and descending gives 3层, 2层, 1层, 负1层, 负2层.
        /// </summary>
        private void btnBeFloor_Click(object sender, System.EventArgs e)
        {
            dgvFloor.Rows.Clear();
            string strLC = string.Empty;
            List<string> floorList = new List<string>();
            List<string> underfloorList;
            if (numFloorUpCount.Value > 0)
            {
                strLC = string.Empty;
                for (int i = 1; i <= numFloorUpCount.Value; i++)
                {
                    strLC = cbbFloorUpStyle.SelectedItem.ToString();
                    if (cbbFloorNumberFormat.SelectedIndex == 0)
                    {
                        strLC = strLC.Replace("？", GetUpperNumber(i));
                    }
                    else if (cbbFloorNumberFormat.SelectedIndex == 1)
                    {
                        strLC = strLC.Replace("？", i.ToString());
                    }
                    floorList.Add(strLC);
                }
            }
            underfloorList = new List<string>();
            if (numFloorDownCount.Value > 0)
            {
                strLC = string.Empty;
                // Counts down so that, in ascending order, the deepest basement is listed first;
                // the loop variable is decimal because it starts from the control's Value.
                for (decimal j = numFloorDownCount.Value; j >= 1; j--)
                {
                    strLC = cbbFloorDownStyle.SelectedItem.ToString();
                    if (cbbFloorNumberFormat.SelectedIndex == 0)
                    {
                        // GetUpperNumber takes an int, so the decimal counter is converted here,
                        // while the digit branch formats the decimal directly.
                        strLC = strLC.Replace("？", GetUpperNumber(System.Convert.ToInt32(j)));
                    }
                    else if (cbbFloorNumberFormat.SelectedIndex == 1)
                    {
                        strLC = strLC.Replace("？", j.ToString());
                    }
                    underfloorList.Add(strLC);
                }
            }

            // Ascending order lists basements then upper floors as built; descending order
            // reverses each list and places the upper floors first.
            if (cbbFloorInfoSoft.SelectedIndex == 0)
            {
                for (int i = 0; i < underfloorList.Count; i++)
                {
                    dgvFloor.Rows.Add();
                    dgvFloor.Rows[dgvFloor.Rows.Count - 1].Cells[0].Value = underfloorList[i];
                }
                for (int i = 0; i < floorList.Count; i++)
                {
                    dgvFloor.Rows.Add();
                    dgvFloor.Rows[dgvFloor.Rows.Count - 1].Cells[0].Value = floorList[i];
                }
            }
            else if (cbbFloorInfoSoft.SelectedIndex == 1)
            {
                for (int i = 0; i < floorList.Count; i++)
                {
                    dgvFloor.Rows.Add();
                    dgvFloor.Rows[dgvFloor.Rows.Count - 1].Cells[0].Value = floorList[floorList.Count - 1 - i];
                }
                for (int i = 0; i < underfloorList.Count; i++)
                {
                    dgvFloor.Rows.Add();
                    dgvFloor.Rows[dgvFloor.Rows.Count - 1].Cells[0].Value = underfloorList[underfloorList.Count - 1 - i];
                }
            }
            dgvFloor.Rows[dgvFloor.Rows.Count - 1].Selected = true;
            ReSetHeaderText(dgvFloor);
        }

        /// <summary>
        /// Set only by the OK handler to the grid texts in display order; the caller reads it after
        /// the dialog closes.
        /// </summary>
        public string[] ReturnStringArray
        {
            get;
            set;
        }

        /// <summary>
        /// Removes the rows without renumbering; no rows remain, so there are no headers to
        /// renumber.
        /// </summary>
        private void btnClearFloor_Click(object sender, System.EventArgs e)
        {
            dgvFloor.Rows.Clear();
        }

        /// <summary>
        /// Same rule as the construction add: an existing blank row is selected instead of adding
        /// another.
        /// </summary>
        private void btnAddFloor_Click(object sender, System.EventArgs e)
        {
            bool isSel = false;
            foreach (DataGridViewRow dr in dgvFloor.Rows)
            {
                if (dr.Cells[0].Value.ToString() == string.Empty)
                {
                    dr.Selected = true;
                    isSel = true;
                    break;
                }
            }
            if (isSel)
                return;
            dgvFloor.Rows.Add();
            dgvFloor.Rows[dgvFloor.Rows.Count - 1].Cells[0].Value = "";
            dgvFloor.Rows[dgvFloor.Rows.Count - 1].Selected = true;
            ReSetHeaderText(dgvFloor);
        }

        /// <summary>
        /// Removes the single selected row, then renumbers the headers so they stay 1..n.
        /// </summary>
        private void btnDeleteFloor_Click(object sender, System.EventArgs e)
        {
            if (dgvFloor.SelectedRows == null || dgvFloor.SelectedRows.Count == 0)
                return;
            dgvFloor.Rows.RemoveAt(dgvFloor.SelectedRows[0].Index);
            ReSetHeaderText(dgvFloor);
        }

        /// <summary>
        /// Swaps the text with the floor above and moves the selection, so the text moves while the
        /// row objects keep their places.
        /// </summary>
        private void btnUpFloor_Click(object sender, System.EventArgs e)
        {
            if (dgvFloor.SelectedRows == null || dgvFloor.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvFloor.SelectedRows[0].Index;
            if (m_SelectedRow == 0)
                return;
            string st1 = dgvFloor.Rows[m_SelectedRow - 1].Cells[0].Value.ToString();
            dgvFloor.Rows[m_SelectedRow - 1].Cells[0].Value = dgvFloor.SelectedRows[0].Cells[0].Value;
            dgvFloor.SelectedRows[0].Cells[0].Value = st1;
         
            dgvFloor.Rows[m_SelectedRow].Selected = false;
            dgvFloor.Rows[m_SelectedRow - 1].Selected = true;
            ReSetHeaderText(dgvFloor);
        }

        /// <summary>
        /// Swaps the text with the floor below; does nothing on the last row.
        /// </summary>
        private void btnDownFloor_Click(object sender, System.EventArgs e)
        {
            if (dgvFloor.SelectedRows == null || dgvFloor.SelectedRows.Count == 0)
                return;
            int m_SelectedRow = dgvFloor.SelectedRows[0].Index;
            if (m_SelectedRow == dgvFloor.Rows.Count - 1)
                return;
            string st1 = dgvFloor.Rows[m_SelectedRow + 1].Cells[0].Value.ToString();
            dgvFloor.Rows[m_SelectedRow + 1].Cells[0].Value = dgvFloor.SelectedRows[0].Cells[0].Value;
            dgvFloor.SelectedRows[0].Cells[0].Value = st1;
            dgvFloor.Rows[m_SelectedRow].Selected = false;
            dgvFloor.Rows[m_SelectedRow + 1].Selected = true;
            ReSetHeaderText(dgvFloor);
        }

        private void lvConstruction_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void tabPage3_Click(object sender, System.EventArgs e)
        {

        }

        private void lvFloor_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void dgvConstruction_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Appends one row per DataRow, taking column index 1, which is the text position written
        /// by the OK handler's insert; it does not clear the grid first.
        /// </summary>
        private void BindDataTable(DataGridView dgv, DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                dgv.Rows.Add();
                dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value = dr[1].ToString();
            }
        }

        /// <summary>
        /// Closes with Cancel without touching the database, so edits made in the grid are
        /// discarded.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void numFloorUpCount_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private void numBuildingCount_ValueChanged(object sender, System.EventArgs e)
        {
        }
    }
}
