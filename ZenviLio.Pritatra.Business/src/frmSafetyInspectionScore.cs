/*
 * Lets the user tick inspection forms in a copy of a template tree, reads each ticked form's item
 * score from a named cell, and writes weighted category scores plus a percentage total into the
 * caller's summary spread. The constructor finds the result row, full-mark row, first category
 * column and total column by tag. Load then copies the tree. OK runs TotalItemScore, which routes
 * each template by a code in its text to one of ten buckets through GetItemScore, then weights the
 * buckets and writes them across the result row. The preview spread is also what loads every
 * scored form, and a label behind it shows progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// A dialog on BForm. Results are not returned; they are written straight into the spread
    /// passed to the constructor.
    /// </summary>
    public class frmSafetyInspectionScore : BForm
    {
        /// <summary>
        /// The caller's summary spread. The constructor looks tags up in its ActiveSheet, while
        /// TotalItemScore reads and writes Sheets[0].
        /// </summary>
        private FpSpread m_Spread = null;
        /// <summary>
        /// Row that receives each weighted category score and the final total.
        /// </summary>
        private int m_RowIndex;
        /// <summary>
        /// Row whose cells hold full-mark text, parsed by GetNumber into the maximum for each
        /// category that scored.
        /// </summary>
        private int m_UpRowIndex;
        /// <summary>
        /// Moving column cursor for the category loop. It starts from m_InitStartColumnIndex and
        /// grows by cell spans.
        /// </summary>
        private int m_StartColumnIndex;
        private int m_InitStartColumnIndex;
        /// <summary>
        /// Column, in the result row, that receives the percentage total.
        /// </summary>
        private int m_TotalColumnIndex;
        /// <summary>
        /// Progress numerator. GetItemScore advances it once for each checked form it actually
        /// opens.
        /// </summary>
        int iCountFinish = 0;
        /// <summary>
        /// Progress denominator. It holds the number of checked form nodes counted at the start of
        /// TotalItemScore.
        /// </summary>
        private int iCountTotal;
        /// <summary>
        /// The caller's tree. It is only read, in LoadCheckItem.
        /// </summary>
        private TreeNode m_TreeNode;
        /// <summary>
        /// Root of the copied tree in tvSafety. It stays null until Load runs, so SetTreeNodeCheck
        /// and the OK button depend on the form having loaded.
        /// </summary>
        private TreeNode m_RootNode;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitOriginalRecode;
        private FpSpread fpSpreadSafety;
        private SheetView fpSpreadSafety_Sheet1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSelectAll;
        private ToolStripButton tsbSelectOther;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbCancel;
        private ToolStripButton tsbOK;
        private TreeView tvSafety;
        private ImageList imageListTreeView;
        private Label labelProgress;

        /// <summary>
        /// TreeNode is expected to hold templates as children and forms, tagged with UserTableInfo,
        /// as grandchildren. Spread must already have an active sheet, or the tag lookups below
        /// throw.
        /// </summary>
        public frmSafetyInspectionScore(TreeNode TreeNode, FpSpread Spread)
        {
            InitializeComponent();
            CanResize = true;
            ShowButtons(false, true, false, true);
            FormText = "建筑施工安全检查评分汇总";
            m_TreeNode = TreeNode;
            m_Spread = Spread;
            // The summary sheet marks its target rows and columns with tags. If a tag is not
            // found, its index keeps its default of 0.
            if (m_Spread.ActiveSheet.Rows[string.Format("8,{0},{1}", "GDAQ2030301", "Stat")] != null)
            {
                m_RowIndex = m_Spread.ActiveSheet.Rows[string.Format("8,{0},{1}", "GDAQ2030301", "Stat")].Index;
            }
            if (m_Spread.ActiveSheet.Rows[string.Format("8,{0},{1}", "GDAQ2030301", "SubFullmark")] != null)
            {
                m_UpRowIndex = m_Spread.ActiveSheet.Rows[string.Format("8,{0},{1}", "GDAQ2030301", "SubFullmark")].Index;
            }
            if (m_Spread.ActiveSheet.Columns[string.Format("8,{0},{1}", "GDAQ2030301", "SubStatStart")] != null)
            {
                m_InitStartColumnIndex = m_Spread.ActiveSheet.Columns[string.Format("8,{0},{1}", "GDAQ2030301", "SubStatStart")].Index;
            }
            if (m_Spread.ActiveSheet.Columns[string.Format("8,{0},{1}", "GDAQ2030301", "TotalStat")] != null)
            {
                m_TotalColumnIndex = m_Spread.ActiveSheet.Columns[string.Format("8,{0},{1}", "GDAQ2030301", "TotalStat")].Index;
            }
        }

        /// <summary>
        /// The tree is built once, on first load, and is not rebuilt later.
        /// </summary>
        private void frmSafetyInspectionScore_Load(object sender, EventArgs e)
        {
            LoadCheckItem();
        }
        //加载检查模板树
        private void LoadCheckItem()
        {
            // The root shows the text of the passed-in node. Its children are copies, so checking
            // them does not touch the caller's tree.
            m_RootNode = new TreeNode(m_TreeNode.Text);
            // The image pairs 0/1, 2/3 and 4/5 give the root, template and form levels their
            // normal and selected icons.
            m_RootNode.ImageIndex = 0;
            m_RootNode.SelectedImageIndex = 1;
            this.tvSafety.Nodes.Add(m_RootNode);

            // Only two levels under the passed-in node are copied, templates and their forms.
            // Anything deeper is dropped.
            foreach (TreeNode rootNode in m_TreeNode.Nodes)
            {
                // The summary template itself is left out of the tree, so it can never be chosen
                // as a source.
                if (rootNode.Text.Contains("GDAQ2030301"))
                {
                    continue;
                }
                TreeNode subNode = new TreeNode(rootNode.Text);
                subNode.ImageIndex = 2;
                subNode.SelectedImageIndex = 3;

                m_RootNode.Nodes.Add(subNode);

                foreach (TreeNode tempNode in rootNode.Nodes)
                {
                    TreeNode customerNode = new TreeNode(tempNode.Text);
                    customerNode.ImageIndex = 4;
                    customerNode.SelectedImageIndex = 5;
                    // Tag carries the UserTableInfo that both the preview and the scoring read.
                    customerNode.Tag = tempNode.Tag;
                    subNode.Nodes.Add(customerNode);
                }
            }
            m_RootNode.ExpandAll();
        }
        /// <summary>
        /// Scoring runs first and Close follows. Because TotalItemScore catches every exception,
        /// the dialog closes even when scoring failed and only logged it.
        /// </summary>
        private void tsbOK_Click(object sender, EventArgs e)
        {
            TotalItemScore(m_RootNode);
            Close();
        }

        /// <summary>
        /// Public, so any root can be passed. Its children are treated as templates and its
        /// grandchildren as forms. Only form check states and Tags are read, not template check
        /// states.
        /// </summary>
        public void TotalItemScore(TreeNode RootNode)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The spread is hidden so that the progress label docked beneath it in the same
                // panel becomes visible.
                this.fpSpreadSafety.Visible = false;
                this.labelProgress.Text = "请稍候，正在汇总       ";
                System.Threading.Thread.Sleep(100);
                // This counts every checked form, including forms that GetItemScore later skips
                // because they lack a table object.
                foreach (TreeNode node1 in RootNode.Nodes)
                {
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        if (node2.Checked)
                        {
                            iCountTotal++;
                        }
                    }
                }
                // The start column is reset on every run, because the loop advances it.
                m_StartColumnIndex = m_InitStartColumnIndex;
                float fIntendantScore = 0.0f;
                float fFireScore = 0.0f;
                float fTemporaryScore = 0.0f;
                float fMachineryScore = 0.0f;
                float fPortableScore = 0.0f;
                float fLiftScore = 0.0f;
                float fLadderScore = 0.0f;
                float fPressureScore = 0.0f;
                float fPipeScore = 0.0f;
                float fPitScore = 0.0f;

                int iIntendantCount = 0, iFireCount = 0, iTemporaryCount = 0, iMachineryCount = 0, iPortableCount = 0;
                int iLiftCount = 0, iLadderCount = 0, iPressureCount = 0, iPipeCount = 0, iPristonCount = 0;
                // Codes are tested with Contains in the order below, so the first branch that
                // matches wins. A text that contains two codes goes to the earlier branch.
                foreach (TreeNode formNode in RootNode.Nodes)
                {
                    // The summary template and templates with no forms are skipped.
                    if (formNode.Text.Contains("GDAQ2030301") || formNode.Nodes.Count == 0)
                    {
                        continue;
                    }
                    if (formNode.Text.Contains("GDAQ2030302"))
                    {
                        GetItemScore(formNode, ref fIntendantScore, ref iIntendantCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030303"))
                    {
                        GetItemScore(formNode, ref fFireScore, ref iFireCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030312"))
                    {
                        GetItemScore(formNode, ref fMachineryScore, ref iMachineryCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030313"))
                    {
                        GetItemScore(formNode, ref fPortableScore, ref iPortableCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030314"))
                    {
                        GetItemScore(formNode, ref fLiftScore, ref iLiftCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030315"))
                    {
                        GetItemScore(formNode, ref fLadderScore, ref iLadderCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030316") || formNode.Text.Contains("GDAQ2030317"))
                    {
                        GetItemScore(formNode, ref fPressureScore, ref iPressureCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030318") || formNode.Text.Contains("GDAQ2030319"))
                    {
                        GetItemScore(formNode, ref fPipeScore, ref iPipeCount);
                    }
                    else if (formNode.Text.Contains("GDAQ2030320"))
                    {
                        GetItemScore(formNode, ref fPitScore, ref iPristonCount);
                    }
                    else
                    {
                        // Any template not matched above goes into the temporary bucket.
                        GetItemScore(formNode, ref fTemporaryScore, ref iTemporaryCount);
                    }
                }
                // Running sums of the weighted scores and of the full marks of the same
                // categories. Both start at zero on each run.
                float iMaxScore = 0.0f;
                float iCurrentScore = 0.0f;
                List<float> scoreList = new List<float>();
                // These three buckets collect the averages of several templates each, so their
                // sums are divided by the number of templates counted. For example, averages of 80 and
                // 90 give 170 / 2 = 85. The other buckets are fed by one template, so they are
                // left as they are.
                if (iPressureCount > 0) fPressureScore /= iPressureCount;
                if (iPipeCount > 0) fPipeScore /= iPipeCount;
                if (iTemporaryCount > 0) fTemporaryScore /= iTemporaryCount;
                // The order of this list must match the left-to-right order of the category
                // columns in the summary sheet, because the loop below walks both together.
                scoreList.Add(fIntendantScore);
                scoreList.Add(fFireScore);
                scoreList.Add(fTemporaryScore);
                scoreList.Add(fMachineryScore);
                scoreList.Add(fPortableScore);
                scoreList.Add(fLiftScore);
                scoreList.Add(fLadderScore);
                scoreList.Add(fPressureScore);
                scoreList.Add(fPipeScore);
                scoreList.Add(fPitScore);
                // The bound of 10 matches the ten entries added to scoreList above.
                for (int i = 0; i < 10; i++)
                {
                    // A category scoring zero or nothing gets an empty cell, and its full mark is
                    // not counted. The total is therefore relative to the categories that actually
                    // scored.
                    if (scoreList[i] > 0)
                    {
                        if (i == 1)
                        {
                            // Weights: index 1 (fire) is worth 15, the last entry (pit) is worth
                            // 5, and every other category is worth 10. For example, a fire average
                            // of 80 becomes 80 / 100 * 15 = 12.
                            scoreList[i] = (scoreList[i] / 100) * 15;
                        }
                        else if (i == scoreList.Count - 1)
                        {
                            scoreList[i] = (scoreList[i] / 100) * 5;
                        }
                        else
                        {
                            scoreList[i] = (scoreList[i] / 100) * 10;
                        }

                        // Only categories that scored add to the sum, so the full-mark total below
                        // stays in step with it.
                        iCurrentScore += scoreList[i];
                        // The maximum comes from the full-mark row in the same column. For
                        // example, scores of 12 and 8 against full marks of 15 and 10 give 100 *
                        // 20 / 25 = 80.
                        iMaxScore += GetNumber(m_Spread.Sheets[0].Cells[m_UpRowIndex, m_StartColumnIndex].Text);
                        // The weighted value is written with float ToString, with no rounding
                        // applied here.
                        m_Spread.Sheets[0].Cells[m_RowIndex, m_StartColumnIndex].Text = scoreList[i].ToString();
                    }
                    else
                    {
                        // Clearing the cell also removes any value left there by an earlier run.
                        m_Spread.Sheets[0].Cells[m_RowIndex, m_StartColumnIndex].Text = string.Empty;
                    }
                    // The column step is the span of the cell at this position, so merged cells
                    // decide where the next category starts.
                    m_StartColumnIndex += m_Spread.Sheets[0].Cells[m_RowIndex, m_StartColumnIndex].ColumnSpan;
                }
                // The total goes into the same result row. If no category scored, both sums are 0,
                // float 0/0 gives NaN, and that value is what gets written.
                m_Spread.Sheets[0].Cells[m_RowIndex, m_TotalColumnIndex].Text = (100 * (iCurrentScore / iMaxScore)).ToString();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining categories. It is logged and not rethrown, and
                // any cells already written stay as they are.
                Log.GetInstance().Error(ex);
            }
            finally
            {
                // The finally block restores the label, the preview and the cursor whether scoring
                // finished or failed.
                this.labelProgress.Text = string.Empty;
                this.fpSpreadSafety.Visible = true;
                this.Cursor = Cursors.Default;
            }
        }
        //分项评分
        private void GetItemScore(TreeNode templetNode, ref float Score, ref int iTempCount)
        {
            // currentScore sums the parsed scores in this template. iTicketCount counts the forms
            // whose score cell was found.
            float currentScore = 0;
            int iTicketCount = 0;
            // Only the direct children of the template are read. Unchecked ones are skipped before
            // their Tag is touched.
            foreach (TreeNode tempNode in templetNode.Nodes)
            {
                if (!tempNode.Checked)
                {
                    continue;
                }
                UserTableInfo tableInfo = tempNode.Tag as UserTableInfo;
                // Forms with no UserTableInfo or no table object are skipped before the progress
                // counter moves.
                if (tableInfo == null || tableInfo.TableObject == null || tableInfo.TableObject == DBNull.Value) continue;
                if (tableInfo.TableObject != null)
                {
                    // The form streams are shared with the preview, so they are rewound before
                    // every open.
                    if (tableInfo.Stream.Position != 0)
                        tableInfo.Stream.Position = 0;
                    if (tableInfo.TableObjectFileType == TableObjectFileType.EpoSPD)
                    {
                        // Scoring loads each form into the preview spread, so the preview ends up
                        // showing the last form that was scored.
                        fpSpreadSafety.Open(tableInfo.Stream);
                    }
                    else if (tableInfo.TableObjectFileType == TableObjectFileType.Excel)
                    {
                        fpSpreadSafety.OpenExcel(tableInfo.Stream, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
                    }
                    // The item score is read from the named cell on the last sheet of the opened
                    // form.
                    Cell cell = fpSpreadSafety.Sheets[fpSpreadSafety.Sheets.Count - 1].Cells["100,GDAQ2030301_ItemScoreCell"];
                    if (cell != null)
                    {
                        // A form counts once its score cell exists, even if the text does not
                        // parse. An unparsable score then pulls the average down as 0.
                        iTicketCount = iTicketCount + 1;
                        string currentScoreString = cell.Text;
                        float currentFloatScore = 0.0f;
                        if (float.TryParse(currentScoreString, out currentFloatScore))
                        {
                            currentScore += currentFloatScore;
                        }
                    }
                    // Progress advances for every form opened, whether or not its score cell was
                    // found.
                    iCountFinish++;
                    // PadLeft keeps the counter three characters wide. Refresh repaints the label
                    // while the loop blocks the UI thread.
                    labelProgress.Text = string.Format("请稍候，正在汇总 {0}/{1}", iCountFinish.ToString().PadLeft(3, ' '), iCountTotal.ToString());
                    labelProgress.Refresh();
                }
            }
            if (iTicketCount != 0)
            {
                // Adds the mean over the counted forms of this template to Score. For example,
                // forms scoring 70 and 90 add 80. When nothing is counted, Score is left
                // unchanged.
                Score += currentScore / iTicketCount;
                // iTempCount counts templates that contributed, not forms. It is what the
                // Pressure, Pipe and Temporary buckets divide by.
                iTempCount = iTempCount + 1;
            }
        }

        /// <summary>
        /// Only the full-mark row text passes through here. A result of 0 adds nothing to the
        /// maximum.
        /// </summary>
        private float GetNumber(string CellText)
        {
            // Line breaks are stripped first, so a full-mark label split over several lines still
            // parses.
            CellText = CellText.Replace("\r\n", "").Replace(Environment.NewLine, "");
            // Text such as "(满分15分)" is reduced to "15". Any text that still does not parse gives
            // 0.
            CellText = Function.GetAfterFirstCharString(CellText, "(");
            CellText = CellText.Replace("满分", "").Replace("分)", "");
            float iOutNumber;
            if (float.TryParse(CellText, out iOutNumber))
            {
                return iOutNumber;
            }
            return 0.0f;
        }

        /// <summary>
        /// Closes without scoring, so the summary spread is left untouched.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the root and every copied template and form.
        /// </summary>
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            SetTreeNodeCheck(true);
        }

        /// <summary>
        /// Sets the root, the templates and the forms to the same state. Each assignment also
        /// raises AfterCheck, which cascades again below.
        /// </summary>
        public void SetTreeNodeCheck(bool check)
        {
            this.m_RootNode.Checked = check;
            foreach (TreeNode baseNode in this.m_RootNode.Nodes)
            {
                baseNode.Checked = check;
                foreach (TreeNode tempNode in baseNode.Nodes)
                {
                    tempNode.Checked = check;
                }
            }
        }

        //反选：清空所有打钩，并将没有打钩的查询表单，选中
        private void tsbSelectOther_Click(object sender, EventArgs e)
        {
            // Inverting a form cascades through AfterCheck only to its own children, and copied
            // forms have none.
            foreach (TreeNode baseNode in this.m_RootNode.Nodes)
            {
                foreach (TreeNode tempNode in baseNode.Nodes)
                {
                    // Only form nodes are inverted. Template nodes keep their own check state.
                    tempNode.Checked = !tempNode.Checked;
                }
            }
        }
        private void tvSafety_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Template and root nodes carry no Tag, so selecting them leaves the preview
            // unchanged.
            if (e.Node.Tag == null) return;
            UserTableInfo tableInfo = e.Node.Tag as UserTableInfo;
            if (tableInfo == null || tableInfo.TableObject == null || tableInfo.TableObject == DBNull.Value) return;
            // Selecting a form previews it read-only; scoring later reloads the same stream into
            // this spread.
            OpenNormalTableStream(tableInfo);
        }
        /// <summary>
        /// Expects a non-null tableInfo whose Stream is readable and seekable. AfterSelect filters
        /// out null and DBNull table objects before calling.
        /// </summary>
        public void OpenNormalTableStream(UserTableInfo tableInfo)
        {
            if (tableInfo.TableObject != null)
            {
                if (tableInfo.Stream.Position != 0)
                {
                    tableInfo.Stream.Position = 0;
                }
                if (tableInfo.TableObjectFileType == TableObjectFileType.EpoSPD)
                {
                    fpSpreadSafety.Open(tableInfo.Stream);
                }
                else if (tableInfo.TableObjectFileType == TableObjectFileType.Excel)
                {
                    fpSpreadSafety.OpenExcel(tableInfo.Stream, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
                }
                // The preview is made read-only, so the forms cannot be edited from here.
                Function.SetSpreadOperationMode(this.fpSpreadSafety, OperationMode.ReadOnly);
            }
        }

        private void splitOriginalRecode_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tvSafety_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking a node pushes its state down to every descendant. Because setting Checked
            // raises AfterCheck, the whole subtree ends up the same.
            CheckedNode(e.Node.Nodes, e.Node.Checked);
        }
        /// <summary>
        /// Sets every descendant, at any depth, by recursion.
        /// </summary>
        private void CheckedNode(TreeNodeCollection tnc, bool check)
        {
            foreach (TreeNode item in tnc)
            {
                item.Checked = check;
                CheckedNode(item.Nodes, check);
            }
        }

        /// <summary>
        /// The designer container owns imageListTreeView. The child controls are disposed through
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the tree in the left panel of splitOriginalRecode and places the preview spread and
        /// progress label, both filling the right panel, with the toolstrip on top. It also wires
        /// Load, AfterCheck, AfterSelect and the toolstrip click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSafetyInspectionScore));
            this.tsbCancel = new ToolStripButton();
            this.splitOriginalRecode = new SplitContainer();
            this.tvSafety = new TreeView();
            this.imageListTreeView = new ImageList(this.components);
            this.fpSpreadSafety = new FpSpread();
            this.fpSpreadSafety_Sheet1 = new SheetView();
            this.labelProgress = new Label();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbSelectOther = new ToolStripButton();
            this.tsbSelectAll = new ToolStripButton();
            this.toolStrip1 = new ToolStrip();
            this.tsbOK = new ToolStripButton();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOriginalRecode)).BeginInit();
            this.splitOriginalRecode.Panel1.SuspendLayout();
            this.splitOriginalRecode.Panel2.SuspendLayout();
            this.splitOriginalRecode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSafety)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSafety_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.splitOriginalRecode);
            this.panelCenter.Controls.Add(this.toolStrip1);
            this.panelCenter.Size = new Size(1178, 628);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.toolStrip1, 0);
            this.panelCenter.Controls.SetChildIndex(this.splitOriginalRecode, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new Point(729, 583);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new Point(643, 583);
            // 
            // tsbCancel
            // 
            this.tsbCancel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbCancel.Image = ((Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new Size(36, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
            // 
            // splitOriginalRecode
            // 
            this.splitOriginalRecode.Dock = DockStyle.Fill;
            this.splitOriginalRecode.Location = new Point(0, 25);
            this.splitOriginalRecode.Name = "splitOriginalRecode";
            this.splitOriginalRecode.Panel1.Controls.Add(this.tvSafety);
            this.splitOriginalRecode.Panel2.BackColor = Color.White;
            this.splitOriginalRecode.Panel2.Controls.Add(this.fpSpreadSafety);
            this.splitOriginalRecode.Panel2.Controls.Add(this.labelProgress);
            this.splitOriginalRecode.Panel2.Paint += new PaintEventHandler(this.splitOriginalRecode_Panel2_Paint);
            this.splitOriginalRecode.Size = new Size(1178, 603);
            this.splitOriginalRecode.SplitterDistance = 365;
            this.splitOriginalRecode.TabIndex = 19;
            // 
            // tvSafety
            // 
            this.tvSafety.CheckBoxes = true;
            this.tvSafety.Dock = DockStyle.Fill;
            this.tvSafety.ImageIndex = 0;
            this.tvSafety.ImageList = this.imageListTreeView;
            this.tvSafety.Location = new Point(0, 0);
            this.tvSafety.Name = "tvSafety";
            this.tvSafety.SelectedImageIndex = 0;
            this.tvSafety.Size = new Size(365, 603);
            this.tvSafety.TabIndex = 0;
            this.tvSafety.AfterCheck += new TreeViewEventHandler(this.tvSafety_AfterCheck);
            this.tvSafety.AfterSelect += new TreeViewEventHandler(this.tvSafety_AfterSelect);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "FolderList32.png");
            this.imageListTreeView.Images.SetKeyName(1, "HeaderFooterFilePathInsert.png");
            this.imageListTreeView.Images.SetKeyName(2, "close.jpg");
            this.imageListTreeView.Images.SetKeyName(3, "open.jpg");
            this.imageListTreeView.Images.SetKeyName(4, "E1616-2.png");
            this.imageListTreeView.Images.SetKeyName(5, "E1616-2.png");
            // 
            // fpSpreadSafety
            // 
            this.fpSpreadSafety.AccessibleDescription = "";
            this.fpSpreadSafety.Dock = DockStyle.Fill;
            this.fpSpreadSafety.Location = new Point(0, 0);
            this.fpSpreadSafety.Name = "fpSpreadSafety";
            this.fpSpreadSafety.Sheets.AddRange(new SheetView[] { this.fpSpreadSafety_Sheet1 });
            this.fpSpreadSafety.Size = new Size(809, 603);
            this.fpSpreadSafety.TabIndex = 0;
            // 
            // fpSpreadSafety_Sheet1
            // 
            this.fpSpreadSafety_Sheet1.Reset();
            this.fpSpreadSafety_Sheet1.SheetName = "Sheet1";
            this.fpSpreadSafety_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadSafety_Sheet1.ColumnFooterSheetCornerStyle.BackColor = Color.Empty;
            this.fpSpreadSafety_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = Color.Empty;
            this.fpSpreadSafety_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            this.fpSpreadSafety_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpreadSafety_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.General;
            this.fpSpreadSafety_Sheet1.FilterBarHeaderStyle.BackColor = Color.Empty;
            this.fpSpreadSafety_Sheet1.FilterBarHeaderStyle.ForeColor = Color.Empty;
            this.fpSpreadSafety_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            this.fpSpreadSafety_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpreadSafety_Sheet1.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.General;
            this.fpSpreadSafety_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // labelProgress
            // 
            this.labelProgress.Dock = DockStyle.Fill;
            this.labelProgress.Location = new Point(0, 0);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(809, 603);
            this.labelProgress.TabIndex = 1;
            this.labelProgress.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbSelectOther
            // 
            this.tsbSelectOther.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbSelectOther.Image = ((Image)(resources.GetObject("tsbSelectOther.Image")));
            this.tsbSelectOther.ImageTransparentColor = Color.Magenta;
            this.tsbSelectOther.Name = "tsbSelectOther";
            this.tsbSelectOther.Size = new Size(60, 22);
            this.tsbSelectOther.Text = "反选所有";
            this.tsbSelectOther.Click += new EventHandler(this.tsbSelectOther_Click);
            // 
            // tsbSelectAll
            // 
            this.tsbSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbSelectAll.Image = ((Image)(resources.GetObject("tsbSelectAll.Image")));
            this.tsbSelectAll.ImageTransparentColor = Color.Magenta;
            this.tsbSelectAll.Name = "tsbSelectAll";
            this.tsbSelectAll.Size = new Size(60, 22);
            this.tsbSelectAll.Text = "选择所有";
            this.tsbSelectAll.Click += new EventHandler(this.tsbSelectAll_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbSelectAll,
            this.tsbSelectOther,
            this.toolStripSeparator1,
            this.tsbOK,
            this.tsbCancel});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(1178, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOK
            // 
            this.tsbOK.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbOK.Image = ((Image)(resources.GetObject("tsbOK.Image")));
            this.tsbOK.ImageTransparentColor = Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new Size(36, 22);
            this.tsbOK.Text = "确定";
            this.tsbOK.Click += new EventHandler(this.tsbOK_Click);
            // 
            // frmSafetyInspectionScore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 656);
            this.Name = "frmSafetyInspectionScore";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmSafetyInspectionScore";
            this.Load += new EventHandler(this.frmSafetyInspectionScore_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.splitOriginalRecode.Panel1.ResumeLayout(false);
            this.splitOriginalRecode.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOriginalRecode)).EndInit();
            this.splitOriginalRecode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSafety)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSafety_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
