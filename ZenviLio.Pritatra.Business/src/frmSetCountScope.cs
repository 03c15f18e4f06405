/*
 * Lets the user choose which stored test records feed a compressive-strength evaluation sheet,
 * then writes grouped statistics and pass/fail verdicts into the caller's spreadsheet. The caller
 * passes in the target spread and two databases, calls SetTableNO to pick the sheet kind
 * ("GD-C1-334" takes concrete data, "GD-C1-335" takes mortar data), then IsStartStat. IsStartStat
 * reads the named row and column positions of the active sheet into the index properties and fills
 * the checkbox tree from stored tables. On OK, the matching Compute method blanks the output area
 * through ClearData and writes one row per group. The index properties are shared state: ClearData
 * and both Compute methods read them, and until IsStartStat sets them they stay 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 描述：统计范围设置
    /// </summary>
    public partial class frmSetCountScope : BForm
    {
        /// <summary>
        /// Spread is the sheet that receives the results; dbadata holds the user's saved tables and
        /// dbalibr holds the template catalogue that maps a template number to its ID.
        /// </summary>
        public frmSetCountScope(FpSpread Spread,IDataBase dbadata,IDataBase dbalibr)
        {
            InitializeComponent();
            #region 界面定制属性

            // These run after InitializeComponent, so they override the designer's true values for
            // the title-bar boxes.
            this.ShowBoxControl = false;
            this.ShowBoxMax = false;
            this.ShowBoxMin = false;
            #endregion

            // The constructor only stores the references; no query runs until IsStartStat or a
            // curing radio button fills the tree.
            m_dbaData = dbadata;
            m_dbaLibr = dbalibr;          
            m_Spread = Spread;
        }
        /// <summary>
        /// Queried for the rows of UserTableInfo, which carry the compressed table bytes.
        /// </summary>
        private IDataBase m_dbaData;
        /// <summary>
        /// Queried only to turn a template number into its TempletTableID.
        /// </summary>
        private IDataBase m_dbaLibr;
        /// <summary>
        /// Cells are written on Sheets[0], while IsStartStat reads the named positions from
        /// ActiveSheet.
        /// </summary>
        FpSpread m_Spread;

        /// <summary>
        /// Compared against "GD-C1-334" and "GD-C1-335" in IsStartStat, btnOK_Click and ClearData;
        /// any other value makes all three do nothing.
        /// </summary>
        string m_TableNO = string.Empty;
        /// <summary>
        /// Call this before IsStartStat, because IsStartStat branches on the stored number.
        /// </summary>
        public void SetTableNO(string tableNO)
        {
            m_TableNO = tableNO;
            // The mortar sheet has no curing choice. The group box is hidden, and the tree is
            // grown by the box's height and moved up by the same amount so it fills the gap.
            if (tableNO == "GD-C1-335")
            {
                gbConserve.Visible = false;
                this.tvCope.Height += gbConserve.Height;
                this.tvCope.Top -= gbConserve.Height;
            }
        }
        /// <summary>
        /// 获取不同类型的数据的索引，用于统计
        /// </summary>
        public void IsStartStat()
        {
            //混凝土强度统计评定表
            if (m_TableNO == "GD-C1-335")
            {
                // Each position is looked up by a name tag on the active sheet. When a tag is
                // missing, the property keeps its earlier value, which is 0 if it was never set.
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-335,ProjectStartRowIndex"] != null)
                {
                    m_GDC1335_ProjectStartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-335,ProjectStartRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-335,ProjectEndRowIndex"] != null)
                {
                    m_GDC1335_ProjectEndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-335,ProjectEndRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-335,ResultStartRowIndex"] != null)
                {
                    m_GDC1335_ResultStartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-335,ResultStartRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-335,ResultEndRowIndex"] != null)
                {
                    m_GDC1335_ResultEndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-335,ResultEndRowIndex"].Index;
                }
                // Column indexes come from named columns; the named cells further down contribute
                // only the index of the column they sit in.
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,fmk"] != null)
                {
                    m_GDC1335_fmkColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,fmk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,n"] != null)
                {
                    m_GDC1335_nColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,n"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,mfcu"] != null)
                {
                    m_GDC1335_mfcuColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,mfcu"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,fcumin"] != null)
                {
                    m_GDC1335_fcuminColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,fcumin"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,11fmk"] != null)
                {
                    m_GDC1335_11fmkColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,11fmk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-335,085fcuk"] != null)
                {
                    m_GDC1335_085fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-335,085fcuk"].Index;
                }
                // Result-area columns are found through a named cell, and Column.Index gives the
                // column that holds that cell.
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-335,StrongGradeFmk"] != null)
                {
                    m_GDC1335_StrongGradeFmkColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-335,StrongGradeFmk"].Column.Index;
                }
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-335,ComputerFormula"] != null)
                {
                    m_GDC1335_ComputerFormulaColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-335,ComputerFormula"].Column.Index;
                }
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-335,Judge"] != null)
                {
                    m_GDC1335_JudgeColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-335,Judge"].Column.Index;
                }
                // The mortar tree is built only after the indexes are read.
                StatComputeMortarStringency();
            }
            else if (m_TableNO == "GD-C1-334")
            {
                // Same lookup pattern as the mortar branch, with the concrete sheet's own set of
                // tags.
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-334,ProjectStartRowIndex"] != null)
                {
                    m_GDC1334_ProjectStartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-334,ProjectStartRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-334,ProjectEndRowIndex"] != null)
                {
                    m_GDC1334_ProjectEndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-334,ProjectEndRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-334,ResultStartRowIndex"] != null)
                {
                    m_GDC1334_ResultStartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-334,ResultStartRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Rows["8,GD-C1-334,ResultEndRowIndex"] != null)
                {
                    m_GDC1334_ResultEndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-334,ResultEndRowIndex"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,fcuk"] != null)
                {
                    m_GDC1334_FcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,fcuk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,n"] != null)
                {
                    m_GDC1334_NColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,n"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,λ1"] != null)
                {
                    m_GDC1334_λ1ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,λ1"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,mfcu"] != null)
                {
                    m_GDC1334_MfcuColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,mfcu"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,fcumin"] != null)
                {
                    m_GDC1334_FcuminColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,fcumin"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,Sfcu"] != null)
                {
                    m_GDC1334_SfcuColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,Sfcu"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,mfcuλ1Sfcu"] != null)
                {
                    m_GDC1334_Mfcuλ1SfcuColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,mfcuλ1Sfcu"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,085fcuk"] != null)
                {
                    m_GDC1334_085fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,085fcuk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,09fcuk"] != null)
                {
                    m_GDC1334_09fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,09fcuk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,095fcuk"] != null)
                {
                    m_GDC1334_095fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,095fcuk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,11fcuk"] != null)
                {
                    m_GDC1334_11fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,11fcuk"].Index;
                }
                if (m_Spread.ActiveSheet.Columns["8,GD-C1-334,115fcuk"] != null)
                {
                    m_GDC1334_115fcukColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-334,115fcuk"].Index;
                }
                // The result-area columns are again found through named cells rather than named
                // columns.
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-334,StrongGrade"] != null)
                {
                    m_GDC1334_StrongGradeColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-334,StrongGrade"].Column.Index;
                }
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-334,PartialText"] != null)
                {
                    m_GDC1334_PartialTextColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-334,PartialText"].Column.Index;
                }
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-334,ComputerFormula"] != null)
                {
                    m_GDC1334_ComputerFormulaColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-334,ComputerFormula"].Column.Index;
                }
                if (m_Spread.ActiveSheet.Cells["8,GD-C1-334,Judge"] != null)
                {
                    m_GDC1334_JudgeColumnIndex = m_Spread.ActiveSheet.Cells["8,GD-C1-334,Judge"].Column.Index;
                }
                // The curing radio buttons decide which template this load reads.
                StatComputeConcreteStringency();//统计混凝土抗压强度
            }
        }

        /// <summary>
        /// If the tree has no nodes when the form loads, the hint is shown. The tree is empty when
        /// IsStartStat was not called first or when no stored table qualified.
        /// </summary>
        private void frmSetCountScope_Load(object sender, EventArgs e)
        {
            if (tvCope.Nodes.Count == 0)
            {
                labelMessage.Visible = true;
                labelMessage.Text = "待统计的数据至少要有两条才能开始统计.";
            }
            else
            {
                labelMessage.Visible = false;
            }
        }
        /// <summary>
        /// 统计混凝土抗压强度
        /// </summary>
        public void StatComputeConcreteStringency()
        {
            // The tree is rebuilt from scratch, so checks made before a curing switch are lost.
            tvCope.Nodes.Clear();
            // Standard curing reads template "GD-C1-331" and same-condition curing reads
            // "GD-C1-332"; the ID found here filters the user tables on the next line.
            object oID = m_dbaLibr.GetSingle(string.Format("select TempletTableID from TempletTable where TempletTableNO='{0}'", rbStandardConserve.Checked ? "GD-C1-331" : "GD-C1-332"));
            // Only rows not flagged deleted are used; each returned row becomes one parent node.
            DataTable data = m_dbaData.Query(string.Format("select * from UserTableInfo where IsDelete=0 and TempletTableID={0}", oID.ToString()));
            foreach (DataRow row in data.Rows)
            {
                TreeNode node = new TreeNode(row["TableText"].ToString());
                // The form's own fpSpread1 serves as scratch space: each stored table is
                // decompressed and opened into it in turn, replacing the previous one. The reader
                // below is built on it, so Open has to come first.
                fpSpread1.Open(new System.IO.MemoryStream(Function.Decompress(row["TableObject"] as byte[])));
                // Both branches build nodes the same way; only the reader class differs with the
                // curing choice.
                if (rbStandardConserve.Checked)
                {
                    //标准养护
                    GD_C1_331 gDC1_331 = new GD_C1_331(fpSpread1);
                    //获取需要统计的数据对象
                    List<ConcreteData> cds = gDC1_331.GetConcreteData();
                    foreach (ConcreteData cd in cds)
                    {
                        // The label is the grade padded to 8 characters and then the part text,
                        // e.g. "C30" with part "Beam" gives "C30     Beam".
                        TreeNode cnode = new TreeNode(cd.StrongGrade.PadRight(8, ' ') + cd.PartialText);
                        // The data object rides in Tag; ComputeConcreteStringency reads it back
                        // from checked nodes.
                        cnode.Tag = cd;
                        node.Nodes.Add(cnode);
                    }
                }
                else
                {
                    //同条件
                    GD_C1_332 gDC1_332 = new GD_C1_332(fpSpread1);
                    List<ConcreteData> cds = gDC1_332.GetConcreteData();
                    foreach (ConcreteData cd in cds)
                    {
                        TreeNode cnode = new TreeNode(cd.StrongGrade.PadRight(8, ' ') + cd.PartialText);
                        cnode.Tag = cd;
                        node.Nodes.Add(cnode);
                    }
                }
                // A concrete table is listed only when it gives at least two entries; a table with
                // one entry is dropped.
                if (node.Nodes.Count > 1)
                {
                    tvCope.Nodes.Add(node);
                    node.ExpandAll();
                }
            }
        }
        /// <summary>
        /// 统计砂浆抗压强度
        /// </summary>
        public void StatComputeMortarStringency()
        {
            // Mortar always reads one template, so the curing choice has no effect here.
            tvCope.Nodes.Clear();
            // Template "GD-C1-333" is the source of mortar entries, looked up the same way as the
            // concrete templates.
            object oID = m_dbaLibr.GetSingle(string.Format("select TempletTableID from TempletTable where TempletTableNO='{0}'", "GD-C1-333"));
            DataTable data = m_dbaData.Query(string.Format("select * from UserTableInfo where IsDelete=0 and TempletTableID={0}", oID.ToString()));
            foreach (DataRow row in data.Rows)
            {
                TreeNode node = new TreeNode(row["TableText"].ToString());
                // Each table overwrites fpSpread1 before GD_C1_333 reads it, as in the concrete
                // loader.
                fpSpread1.Open(new System.IO.MemoryStream(Function.Decompress(row["TableObject"] as byte[])));
                
                GD_C1_333 gDC1_333 = new GD_C1_333(fpSpread1);
                //获取需要统计的数据对象
                List<MortarData> mds = gDC1_333.GetMortarData();
                foreach (MortarData md in mds)
                {
                    // Same label format as the concrete nodes: grade padded to 8, then part. Tag
                    // carries the MortarData.
                    TreeNode cnode = new TreeNode(md.StrongGrade.PadRight(8, ' ') + md.PartialText);
                    cnode.Tag = md;
                    node.Nodes.Add(cnode);
                }
                // Unlike the concrete loader, any table with at least one mortar entry is listed.
                if (node.Nodes.Count > 0)
                {
                    tvCope.Nodes.Add(node);
                    node.ExpandAll();
                }
            }
        }
       /// <summary>
        /// 统计砂浆抗压强度
        /// </summary>
        /// <param name="statway">统计方法：按等级，按部位与等级</param>
        private void ComputeMortarStringency(StatWay statway)
        {
            // Blanking first makes sure rows left over from an earlier run with more groups do not
            // stay behind.
            ClearData();
            // An entry counts only when both its parent and the entry itself are checked; a
            // checked child under an unchecked parent is skipped.
            List<MortarData> MortarDataList = new List<MortarData>();
            foreach (TreeNode node in tvCope.Nodes)
            {
                if (!node.Checked) continue;
                foreach (TreeNode cnode in node.Nodes)
                {
                    if (!cnode.Checked) continue;
                    MortarDataList.Add(cnode.Tag as MortarData);
                }
            }

            // With nothing selected, the method returns after clearing, so OK leaves the output
            // area empty.
            if (MortarDataList.Count == 0)
                return;
            //砂浆统计  7.3.3 等级
            if (statway == StatWay.StatGrade)
            {
                // Distinct grades are kept in the order they are first seen, and that order sets
                // the output row order.
                List<string> Strongs = new List<string>();
                foreach (MortarData data in MortarDataList)
                {
                    if (!Strongs.Exists(s => s == data.StrongGrade))
                    {
                        Strongs.Add(data.StrongGrade);
                    }
                }
                // Project rows and result rows advance together, one pair per written group.
                int ProjectRow = m_GDC1335_ProjectStartRowIndex;
                int ResultRow = m_GDC1335_ResultStartRowIndex;
                for (int j = 0; j < Strongs.Count; j++)
                {
                    // Output stops quietly when either area is full; any remaining groups are not
                    // written.
                    if (ProjectRow > m_GDC1335_ProjectEndRowIndex || ResultRow > m_GDC1335_ResultEndRowIndex)
                        break;
                    // All selected entries of this grade, from any table, form one group.
                    List<MortarData> strongs = MortarDataList.FindAll(c => c.StrongGrade == Strongs[j]);
                    decimal fmk = 0M;
                    // The grade text becomes the design value: "M7.5" becomes "m7.5", then "7.5".
                    // If parsing fails, the group is skipped and the rows do not advance.
                    if (strongs.Count > 0 && decimal.TryParse(Strongs[j].ToLower().Replace("m", string.Empty), out fmk))
                    {

                        // The grade goes into the cell as its original text, not as the parsed
                        // number.
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_fmkColumnIndex].Value = Strongs[j];//修改为字符串
                        int n = strongs.Count;
                        // Average and Min are safe here because strongs.Count > 0 was checked. The
                        // values are written unformatted, so a mean of 7.2, 8.0 and 8.1 is written
                        // with every decimal digit the decimal keeps.
                        decimal mfcu = strongs.Average(c => c.TestStrongValue);
                        decimal fcu_min = strongs.Min(c => c.TestStrongValue);

                        // For fmk 7.5: fcu11 = 8.25 and fcu085 = 6.375.
                        decimal fcu11 = 1.1M * fmk;
                        decimal fcu085 = 0.85M * fmk;

                        //单元格赋值
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_nColumnIndex].Value = n.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_mfcuColumnIndex].Value = mfcu.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_fcuminColumnIndex].Value = fcu_min.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_11fmkColumnIndex].Value = fcu11.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_085fcukColumnIndex].Value = fcu085.ToString();

                        ////统计结果
                        if (n >= 3)
                        {
                            // Three or more groups: only the minimum is judged, e.g. a min of 6.5
                            // against 6.375 for M7.5 passes.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_StrongGradeFmkColumnIndex].Value = Strongs[j];//方式修改为字符串
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_ComputerFormulaColumnIndex].Value = "试块组数 >= 3 时，fcu,min >= 0.85fcu,k";
                            // Both verdicts come from plain comparisons; an exact equality counts
                            // as a pass.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_JudgeColumnIndex].Value = fcu_min >= fcu085 ? "评定为合格" : "评定为不合格";
                        }
                        else
                        {
                            // In this case the grade cell copies the display text of column 3 of
                            // the project row, not Strongs[j].
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_StrongGradeFmkColumnIndex].Value = m_Spread.Sheets[0].Cells[ProjectRow, 3].Text;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_ComputerFormulaColumnIndex].Value = "试块组数 < 3 时，mfcu >= 1.1fm,k";
                            // Fewer than three groups: the mean is judged against 1.1·fmk, e.g.
                            // 8.0 against 8.25 for M7.5 fails.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_JudgeColumnIndex].Value = mfcu >= fcu11 ? "评定为合格" : "评定为不合格";
                        }

                        // Rows move only after a group is written, so skipped grades leave no
                        // blank lines.
                        ResultRow += 1;
                        ProjectRow += 1;
                    }
                }
            }
            else if (statway == StatWay.StatPartGrade)
            {
                // Entries are grouped by the pair (grade, part). The first entry seen for each
                // pair stands as that pair's key.
                List<MortarData> StrongParts = new List<MortarData>();
                foreach (MortarData data in MortarDataList)
                {
                    if (!StrongParts.Exists(s => s.StrongGrade == data.StrongGrade && s.PartialText == data.PartialText))
                    {
                        StrongParts.Add(data);
                    }
                }
                // Same output rows and stopping rule as the grade-only branch.
                int ProjectRow = m_GDC1335_ProjectStartRowIndex;
                int ResultRow = m_GDC1335_ResultStartRowIndex;
                foreach (MortarData Strong in StrongParts)
                {
                    if (ProjectRow > m_GDC1335_ProjectEndRowIndex || ResultRow > m_GDC1335_ResultEndRowIndex)
                        break;
                    // A group gathers entries with the same grade and the same part text, across
                    // all checked tables.
                    List<MortarData> strongs = MortarDataList.FindAll(c => c.StrongGrade == Strong.StrongGrade && c.PartialText == Strong.PartialText);
                    decimal fmk = 0M;
                    // The design value is parsed from the grade exactly as in the grade-only
                    // branch.
                    if (strongs.Count > 0 && decimal.TryParse(Strong.StrongGrade.ToLower().Replace("m", string.Empty), out fmk))
                    {
                        // Here the label is the part text followed by the grade padded left to 8
                        // characters, e.g. "Wall" and "M10" give "Wall     M10".
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_fmkColumnIndex].Value = Strong.PartialText + Strong.StrongGrade.PadLeft(8, ' ');
                        int n = strongs.Count;
                        decimal mfcu = strongs.Average(c => c.TestStrongValue);
                        decimal fcu_min = strongs.Min(c => c.TestStrongValue);

                        decimal fcu11 = 1.1M * fmk;
                        decimal fcu085 = 0.85M * fmk;

                        //单元格赋值
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_nColumnIndex].Value = n.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_mfcuColumnIndex].Value = mfcu.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_fcuminColumnIndex].Value = fcu_min.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_11fmkColumnIndex].Value = fcu11.ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1335_085fcukColumnIndex].Value = fcu085.ToString();

                        ////统计结果
                        if (n >= 3)
                        {
                            // Both verdict branches copy the result label from column 3 of the
                            // project row.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_StrongGradeFmkColumnIndex].Value = m_Spread.Sheets[0].Cells[ProjectRow, 3].Text;//部位+等级
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_ComputerFormulaColumnIndex].Value = "试块组数 >= 3 时，fcu,min >= 0.85fcu,k";
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_JudgeColumnIndex].Value = fcu_min >= fcu085 ? "评定为合格" : "评定为不合格";
                        }
                        else
                        {
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_StrongGradeFmkColumnIndex].Value = m_Spread.Sheets[0].Cells[ProjectRow, 3].Text;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_ComputerFormulaColumnIndex].Value = "试块组数 < 3 时，mfcu >= 1.1fm,k";
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1335_JudgeColumnIndex].Value = mfcu >= fcu11 ? "评定为合格" : "评定为不合格";
                        }

                        // The counters advance only for groups that were written.
                        ResultRow += 1;
                        ProjectRow += 1;
                    }
                }
            }
        }

        /// <summary>
        /// 统计混凝土抗压强度
        /// </summary>
        /// <param name="statway">统计方法：按等级，按部位与等级</param>
        private void ComputeConcreteStringency(StatWay statway)
        {
            // Clears the concrete output columns before anything is written, as the mortar method
            // does.
            ClearData();
            // Selection follows the same rule as the mortar method: parent and child must both be
            // checked.
            List<ConcreteData> ConcreteDataList = new List<ConcreteData>();
            foreach (TreeNode node in tvCope.Nodes)
            {
                if (!node.Checked) continue;
                foreach (TreeNode cnode in node.Nodes)
                {
                    if (!cnode.Checked) continue;
                    ConcreteDataList.Add(cnode.Tag as ConcreteData);
                }
            }

            // An empty selection leaves the cleared area as it is.
            if (ConcreteDataList.Count == 0)
                return;
            //混凝土统计 7.3.3 等级
            if (statway == StatWay.StatGrade)
            {
                // Distinct grades, in first-seen order, set the row order.
                List<string> Strongs = new List<string>();
                foreach (ConcreteData data in ConcreteDataList)
                {
                    if (!Strongs.Exists(s => s == data.StrongGrade))
                    {
                        Strongs.Add(data.StrongGrade);
                    }
                }
                // Row pointers start at the named start rows read by IsStartStat.
                int ProjectRow = m_GDC1334_ProjectStartRowIndex;
                int ResultRow = m_GDC1334_ResultStartRowIndex;
                foreach (string S in Strongs)
                {
                    // Writing stops once either area passes its end row.
                    if (ProjectRow > m_GDC1334_ProjectEndRowIndex || ResultRow > m_GDC1334_ResultEndRowIndex)
                        break;
                    List<ConcreteData> strongs = ConcreteDataList.FindAll(c => c.StrongGrade == S);
                    decimal fcuk = 0M;
                    // The leading "c" is removed from the grade, so "C30" gives 30 as fcuk.
                    string sfcs = S.ToLower().Replace("c", string.Empty);
                    // If the rest of the grade is not a number, the group is skipped and the rows
                    // stay where they are.
                    if (strongs.Count > 0 && decimal.TryParse(sfcs, out fcuk))
                    {
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_FcukColumnIndex].Value = S;
                        int n = strongs.Count;
                        // The mean and minimum feed both the cells and the verdict.
                        decimal mfcu = strongs.Average(c => c.TestStrongValue);
                        decimal fcu_min = strongs.Min(c => c.TestStrongValue);

                        #region 计算变异系数
                        //变异系数 Sfcu
                        decimal Sfcu = 0M;
                        // The standard deviation is computed only for 10 or more groups; below
                        // that it stays 0 and its cells are left blank.
                        if (strongs.Count >= 10)
                        {
                            Sfcu = GetSfcu(fcuk, strongs,mfcu);
                        }
                        // A and D act as λ1 and λ2 of the statistical method; B and C act as λ3
                        // and λ4 of the non-statistical method. Only one pair is set for a given
                        // n.
                        decimal computerA = 0M;
                        decimal computerB = 0M;
                        decimal computerC = 0M;
                        decimal computerD = 0M;
                        // The band of n picks the coefficients: 10–14 gives 1.15/0.9, 15–19 gives
                        // 1.05/0.85, and 20 or more gives 0.95/0.85.
                        if (n >= 10)
                        {
                            #region 统计方法
                            // The first band also ends at 14 because n >= 10 was already tested.
                            if (n <= 14)
                            {
                                computerA = 1.15M;
                                computerD = 0.9M;
                            }
                            else if (n >= 15 && n <= 19)
                            {//不包含20
                                // n = 15 to 19.
                                computerA = 1.05M;
                                computerD = 0.85M;
                            }
                            else
                            {
                                // Every n of 20 or more takes this pair.
                                computerA = 0.95M;
                                computerD = 0.85M;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 非统计方法（小样本）
                            // Below 10 groups only the grade matters: C55 gives λ3 = 1.15, while
                            // C60 and higher give 1.1.
                            if (fcuk < 60M)
                            {
                                computerB = 1.15M;
                            }
                            else
                            {
                                computerB = 1.1M;
                            }
                            // λ4 is 0.95 for every grade in the small-sample method.
                            computerC = 0.95M;
                            #endregion
                        }
                        #endregion

                        //单元格赋值
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_NColumnIndex].Value = n.ToString();
                        // λ1, Sfcu and the mean-minus-λ1·Sfcu cells are filled only under the
                        // statistical method; otherwise they are set to empty strings.
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_λ1ColumnIndex].Value = (n >= 10) ? computerA.ToString("#0.00") : string.Empty;
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_MfcuColumnIndex].Value = mfcu.ToString("#0.00");
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_FcuminColumnIndex].Value = fcu_min.ToString("#0.00");
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_SfcuColumnIndex].Value = (n >= 10) ? Sfcu.ToString("#0.00") : string.Empty;
                        // For n = 12, a mean of 36 and Sfcu 4, this writes 36 − 4·1.15 = 31.40.
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_Mfcuλ1SfcuColumnIndex].Value = (n >= 10) ? (mfcu - Sfcu * computerA).ToString("#0.00") : string.Empty;
                        // The multiples are written with decimal's default ToString, so the scale
                        // follows the operands: fcuk 30 times 0.85 gives "25.50".
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_085fcukColumnIndex].Value = (fcuk * 0.85M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_09fcukColumnIndex].Value = (fcuk * 0.9M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_095fcukColumnIndex].Value = (fcuk * 0.95M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_11fcukColumnIndex].Value = (fcuk * 1.1M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_115fcukColumnIndex].Value = (fcuk * 1.15M).ToString();

                        ////统计结果
                        if (n >= 10)
                        {
                            // The result row repeats the grade text so each verdict can be read
                            // next to its grade.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_StrongGradeColumnIndex].Value = S;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_ComputerFormulaColumnIndex].Value = "按照统计方法：mfcu >= fcu,k + λ1 * Sfcu  fcu,min >= λ2 * fcu,k";
                            // Statistical check, e.g. C30, n = 12, mean 36, Sfcu 4, min 28: 36 ≥
                            // 30 + 1.15·4 = 34.6 and 28 ≥ 0.9·30 = 27, so it passes.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_JudgeColumnIndex].Value = (mfcu >= fcuk + computerA * Sfcu && fcu_min >= computerD * fcuk) ? "评定合格" : "评定不合格";
                        }
                        else
                        {
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_StrongGradeColumnIndex].Value = S;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_ComputerFormulaColumnIndex].Value = "按照非统计方法：mfcu >= λ3 * fcu,k  fcu,min >= λ4 * fcu,k";
                            // Small-sample check, e.g. C30, n = 5, mean 35, min 29: 35 ≥ 1.15·30 =
                            // 34.5 and 29 ≥ 0.95·30 = 28.5, so it passes.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_JudgeColumnIndex].Value = (mfcu >= computerB * fcuk && fcu_min >= computerC * fcuk) ? "评定合格" : "评定不合格";
                        }

                        // Rows advance only after a group is written.
                        ResultRow += 1;
                        ProjectRow += 1;
                    }
                }
            }
            else if (statway == StatWay.StatPartGrade)
            {
                // Groups are distinct (grade, part) pairs; the first entry seen stands for each
                // pair.
                List<ConcreteData> StrongParts = new List<ConcreteData>();
                foreach (ConcreteData data in ConcreteDataList)
                {
                    if (!StrongParts.Exists(s => s.StrongGrade == data.StrongGrade && s.PartialText == data.PartialText))
                    {
                        StrongParts.Add(data);
                    }
                }
                int ProjectRow = m_GDC1334_ProjectStartRowIndex;
                int ResultRow = m_GDC1334_ResultStartRowIndex;
                // Same row bounds and stopping rule as the grade-only branch.
                foreach (ConcreteData data in StrongParts)
                {
                    if (ProjectRow > m_GDC1334_ProjectEndRowIndex || ResultRow > m_GDC1334_ResultEndRowIndex)
                        break;
                    List<ConcreteData> strongs = ConcreteDataList.FindAll(c => c.StrongGrade == data.StrongGrade && c.PartialText == data.PartialText);
                    decimal fcuk = 0M;
                    // The grade text of the representative entry is parsed the same way, "C30"
                    // giving 30.
                    string sfcs = data.StrongGrade.ToLower().Replace("c", string.Empty);
                    if (strongs.Count > 0 && decimal.TryParse(sfcs, out fcuk))
                    {
                        // The project label is the grade padded right to 8 characters followed by
                        // the part, matching the tree labels.
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_FcukColumnIndex].Value = data.StrongGrade.PadRight(8, ' ') + data.PartialText;
                        int n = strongs.Count;
                        decimal mfcu = strongs.Average(c => c.TestStrongValue);
                        decimal fcu_min = strongs.Min(c => c.TestStrongValue);

                        #region 计算变异系数
                        //变异系数 Sfcu
                        decimal Sfcu = 0M;
                        // The coefficient selection below repeats the grade-only branch exactly.
                        if (strongs.Count >= 10)
                        {
                            Sfcu = GetSfcu(fcuk, strongs,mfcu);
                        }
                        decimal computerA = 0M;
                        decimal computerB = 0M;
                        decimal computerC = 0M;
                        decimal computerD = 0M;
                        if (n >= 10)
                        {
                            #region 统计方法
                            if (n <= 14)
                            {
                                computerA = 1.15M;
                                computerD = 0.9M;
                            }
                            else if (n >= 15 && n <= 19)
                            {//不包含20
                                computerA = 1.05M;
                                computerD = 0.85M;
                            }
                            else
                            {
                                computerA = 0.95M;
                                computerD = 0.85M;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 非统计方法（小样本）

                            if (fcuk < 60M)
                            {
                                computerB = 1.15M;
                            }
                            else
                            {
                                computerB = 1.1M;
                            }
                            computerC = 0.95M;
                            #endregion
                        }
                        #endregion

                        //单元格赋值
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_NColumnIndex].Value = n.ToString();
                        // In this branch λ1 is written with default decimal formatting, e.g.
                        // "1.15".
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_λ1ColumnIndex].Value = (n >= 10) ? computerA.ToString() : string.Empty;
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_MfcuColumnIndex].Value = mfcu.ToString("#0.00");
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_FcuminColumnIndex].Value = fcu_min.ToString("#0.00");
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_SfcuColumnIndex].Value = (n >= 10) ? Sfcu.ToString("#0.00") : string.Empty;
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_Mfcuλ1SfcuColumnIndex].Value = (n >= 10) ? (mfcu - Sfcu * computerA).ToString("#0.00") : string.Empty;
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_085fcukColumnIndex].Value = (fcuk * 0.85M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_09fcukColumnIndex].Value = (fcuk * 0.9M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_095fcukColumnIndex].Value = (fcuk * 0.95M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_11fcukColumnIndex].Value = (fcuk * 1.1M).ToString();
                        m_Spread.Sheets[0].Cells[ProjectRow, m_GDC1334_115fcukColumnIndex].Value = (fcuk * 1.15M).ToString();

                        ////统计结果
                        if (n >= 10)
                        {
                            // The result area splits grade and part into two columns, while the
                            // project area joins them into one cell.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_StrongGradeColumnIndex].Value = data.StrongGrade.PadRight(8, ' ');
                            // PartialTextColumnIndex is written only by this branch; ClearData
                            // blanks it in every row.
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_PartialTextColumnIndex].Value = data.PartialText;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_ComputerFormulaColumnIndex].Value = "按照统计方法：mfcu >= fcu,k + λ1 * Sfcu  fcu,min >= λ2 * fcu,k";
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_JudgeColumnIndex].Value = (mfcu >= fcuk + computerA * Sfcu && fcu_min >= computerD * fcuk) ? "评定合格" : "评定不合格";
                        }
                        else
                        {
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_StrongGradeColumnIndex].Value = data.StrongGrade.PadRight(8, ' ');
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_PartialTextColumnIndex].Value = data.PartialText;
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_ComputerFormulaColumnIndex].Value = "按照非统计方法：mfcu >= λ3 * fcu,k  fcu,min >= λ4 * fcu,k";
                            m_Spread.Sheets[0].Cells[ResultRow, m_GDC1334_JudgeColumnIndex].Value = (mfcu >= computerB * fcuk && fcu_min >= computerC * fcuk) ? "评定合格" : "评定不合格";
                        }

                        ResultRow += 1;
                        ProjectRow += 1;
                    }
                }
            }
        }
        /// <summary>
        /// 计算标准差 变异系数
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="fcui">混凝土标准强度</param>
        /// <param name="mfcu">平均值</param>
        /// <returns></returns>
        private decimal GetSfcu(decimal fcui, List<ConcreteData> Data,decimal mfcu)
        {
            // Computes the sample standard deviation: sqrt((Σx² − n·mean²) / (n − 1)).
            decimal Sfcu = 0;
            decimal a = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                // Adds up the squares of every group's test value.
                a = a + Data[i].TestStrongValue * Data[i].TestStrongValue;
            }
            // Subtracting n·mean² turns the sum of squares into the sum of squared deviations. For
            // 30, 32 and 34 with mean 32: 3080 − 3072 = 8.
            a = a - Convert.ToDecimal(Data.Count) * mfcu * mfcu;
            // The variance is divided by n − 1 and its square root is taken in double, then
            // converted back. In the example 8/2 = 4 gives 2. Callers pass at least 10 items, so n
            // − 1 is never 0.
            Sfcu = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(a / (Convert.ToDecimal(Data.Count) - 1))));
            return Sfcu;
        }

        /// <summary>
        /// The computation runs before the dialog result is set, so the caller's spread already
        /// holds the results when OK returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The choice between grade-only and part-plus-grade grouping comes from the radio
            // buttons in the "统计形式" group.
            if (m_TableNO == "GD-C1-334")
            {
                ComputeConcreteStringency(rbGradeStat.Checked ? StatWay.StatGrade : StatWay.StatPartGrade);//统计混凝土抗压强度
            }
            else if (m_TableNO == "GD-C1-335")
            {
                ComputeMortarStringency(rbGradeStat.Checked ? StatWay.StatGrade : StatWay.StatPartGrade);//统计砂浆抗压强度
            }
            // Other table numbers close with OK without writing anything.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel leaves the caller's spread untouched, because nothing is cleared or written until
        /// OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //节点前面的选框激活
        private void tvCope_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking or unchecking a node sets every direct child to match. Each child then
            // raises AfterCheck too, which would carry the change further down.
            foreach (TreeNode node in e.Node.Nodes)
            {
                // This makes checking a table select all its entries; the Compute methods still
                // require the parent itself to be checked.
                node.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being set. The guard
        /// reloads the tree only once, from the button that became checked.
        /// </summary>
        private void rbStandardConserve_CheckedChanged(object sender, EventArgs e)
        {
            // When this button is cleared, rbSameConserve has become checked and reloads the tree
            // itself.
            if (!rbStandardConserve.Checked)
                return;
            StatComputeConcreteStringency();
        }

        /// <summary>
        /// Same single-reload guard for the same-condition button.
        /// </summary>
        private void rbSameConserve_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbSameConserve.Checked)
                return;
            StatComputeConcreteStringency();
        }

        /// <summary>
        /// 清空统计区域的数据
        /// </summary>
        private void ClearData()
        {
            // Only the columns the Compute methods write are blanked, so other cells in these rows
            // keep their content.
            if (m_TableNO == "GD-C1-335")
            {
                // Both end rows are inclusive, matching the bounds the Compute methods check.
                for (int i = m_GDC1335_ProjectStartRowIndex; i <= m_GDC1335_ProjectEndRowIndex; i++)
                {
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_fmkColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_nColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_mfcuColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_fcuminColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_11fmkColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_085fcukColumnIndex].Value = string.Empty;
                }
                // The result area is cleared separately because its row range and columns differ
                // from the project area.
                for (int i = m_GDC1335_ResultStartRowIndex; i <= m_GDC1335_ResultEndRowIndex; i++)
                {
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_StrongGradeFmkColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_ComputerFormulaColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1335_JudgeColumnIndex].Value = string.Empty;
                }
            }
            else if (m_TableNO == "GD-C1-334")
            {
                // Concrete clears all twelve project columns, including λ1, Sfcu and the
                // mean-minus column that small samples leave empty.
                for (int i = m_GDC1334_ProjectStartRowIndex; i <= m_GDC1334_ProjectEndRowIndex; i++)
                {
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_FcukColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_NColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_λ1ColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_MfcuColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_FcuminColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_SfcuColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_Mfcuλ1SfcuColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_085fcukColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_09fcukColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_095fcukColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_11fcukColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_115fcukColumnIndex].Value = string.Empty;
                }
                for (int i = m_GDC1334_ResultStartRowIndex; i <= m_GDC1334_ResultEndRowIndex; i++)
                {
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_StrongGradeColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_PartialTextColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_ComputerFormulaColumnIndex].Value = string.Empty;
                    m_Spread.Sheets[0].Cells[i, m_GDC1334_JudgeColumnIndex].Value = string.Empty;
                }
            }
        }

        #region 统计表格Cell列号及行号

        #region 《混凝土抗压强度评定表》GD-C1-334

        //Project
        /// <summary>
        /// 构件部位开始行号
        /// </summary>
        public int m_GDC1334_ProjectStartRowIndex { get; set; }
        /// <summary>
        /// 构件部位结束行号
        /// </summary>
        public int m_GDC1334_ProjectEndRowIndex { get; set; }
        //Result
        /// <summary>
        /// 构件评定结果开始行号
        /// </summary>
        public int m_GDC1334_ResultStartRowIndex { get; set; }
        /// <summary>
        /// 构件评定结果结束行号
        /// </summary>
        public int m_GDC1334_ResultEndRowIndex { get; set; }

        /// <summary>
        /// fcuk Column Index
        /// </summary>
        public int m_GDC1334_FcukColumnIndex { get; set; }
        /// <summary>
        /// n Column Index
        /// </summary>
        public int m_GDC1334_NColumnIndex { get; set; }
        /// <summary>
        /// λ1 Column Index
        /// </summary>
        public int m_GDC1334_λ1ColumnIndex { get; set; }
        /// <summary>
        /// mfcu Column Index
        /// </summary>
        public int m_GDC1334_MfcuColumnIndex { get; set; }
        /// <summary>
        /// fcu,min Column Index
        /// </summary>
        public int m_GDC1334_FcuminColumnIndex { get; set; }
        /// <summary>
        /// Sfcu Column Index
        /// </summary>
        public int m_GDC1334_SfcuColumnIndex { get; set; }
        /// <summary>
        /// (mfcu-λ1Sfcu) Column Index
        /// </summary>
        public int m_GDC1334_Mfcuλ1SfcuColumnIndex { get; set; }
        /// <summary>
        /// 0.85fcu,k Column Index
        /// </summary>
        public int m_GDC1334_085fcukColumnIndex { get; set; }
        /// <summary>
        /// 0.9fcu,k Column Index
        /// </summary>
        public int m_GDC1334_09fcukColumnIndex { get; set; }
        /// <summary>
        /// 0.95fcu,k Column Index
        /// </summary>
        public int m_GDC1334_095fcukColumnIndex { get; set; }
        /// <summary>
        /// 1.1fcu,k Column Index
        /// </summary>
        public int m_GDC1334_11fcukColumnIndex { get; set; }
        /// <summary>
        /// 1.15fcu,k Column Index
        /// </summary>
        public int m_GDC1334_115fcukColumnIndex { get; set; }
        /// <summary>
        /// StrongGrade Column Index
        /// </summary>
        public int m_GDC1334_StrongGradeColumnIndex { get; set; }
        /// <summary>
        /// PartialText Column Index
        /// </summary>
        public int m_GDC1334_PartialTextColumnIndex { get; set; }
        /// <summary>
        /// ComputerFormula Column Index
        /// </summary>
        public int m_GDC1334_ComputerFormulaColumnIndex { get; set; }
        /// <summary>
        /// Judge Column Index
        /// </summary>
        public int m_GDC1334_JudgeColumnIndex { get; set; }
        #endregion

        #region 《砌筑砂浆抗压强度统计、评定表》GD-C1-335
        /// <summary>
        /// fmk Column Index
        /// </summary>
        public int m_GDC1335_fmkColumnIndex { get; set; }
        /// <summary>
        /// n Column Index
        /// </summary>
        public int m_GDC1335_nColumnIndex { get; set; }
        /// <summary>
        /// mfcu Column Index
        /// </summary>
        public int m_GDC1335_mfcuColumnIndex { get; set; }
        /// <summary>
        /// fcu,min Column Index
        /// </summary>
        public int m_GDC1335_fcuminColumnIndex { get; set; }
        /// <summary>
        /// 0.85fcu,k Column Index
        /// </summary>
        public int m_GDC1335_085fcukColumnIndex { get; set; }
        /// <summary>
        /// 1.1fcu,k Column Index
        /// </summary>
        public int m_GDC1335_11fmkColumnIndex { get; set; }
        /// <summary>
        /// StrongGrade Column Index
        /// </summary>
        public int m_GDC1335_StrongGradeFmkColumnIndex { get; set; }
        /// <summary>
        /// ComputerFormula Column Index
        /// </summary>
        public int m_GDC1335_ComputerFormulaColumnIndex { get; set; }
        /// <summary>
        /// Judge Column Index
        /// </summary>
        public int m_GDC1335_JudgeColumnIndex { get; set; }
        //Project
        /// <summary>
        /// 构件部位开始行号
        /// </summary>
        public int m_GDC1335_ProjectStartRowIndex { get; set; }
        /// <summary>
        /// 构件部位结束行号
        /// </summary>
        public int m_GDC1335_ProjectEndRowIndex { get; set; }
        //Result
        /// <summary>
        /// 构件评定结果开始行号
        /// </summary>
        public int m_GDC1335_ResultStartRowIndex { get; set; }
        /// <summary>
        /// 构件评定结果结束行号
        /// </summary>
        public int m_GDC1335_ResultEndRowIndex { get; set; }
        #endregion

        #endregion
    }
}
