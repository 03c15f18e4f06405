/*
 * Computes a percentage ratio of specimen strength to design strength grade for each row in a
 * marked range of a FarPoint Spread sheet, and collects those rows as MortarData. The constructor
 * finds the range and column positions from tagged rows and columns. Change recalculates one row
 * when its grade or strength cell is edited, reading cells through GetCell and writing the result
 * through SetValue or ClearValue. GetMortarData scans the same range top-down and stops at the
 * first blank or invalid row.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 试件强度与设计强度等级比值计算类
    /// </summary>
    public class GD_C1_333
    {
        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="Spread">Spread组件</param>
        public GD_C1_333(FarPoint.Win.Spread.FpSpread Spread)
        {

            // Each index is looked up by a tag key on the active sheet; when a tag is absent the
            // matching property keeps its default of 0.
            m_Spread = Spread;
            //tag直接处理
            if (m_Spread.ActiveSheet.Rows["8,GD-C1-333,StartRowIndex"] != null)
            {
                StartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-333,StartRowIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Rows["8,GD-C1-333,EndRowIndex"] != null)
            {
                EndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-333,EndRowIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-333,PartialTextColumnIndex"] != null)
            {
                PartialTextColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-333,PartialTextColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-333,StrongGradeColumnIndex"] != null)
            {
                StrongGradeColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-333,StrongGradeColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-333,TestStrongValueColumnIndex"] != null)
            {
                TestStrongValueColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-333,TestStrongValueColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-333,RunuptoSensitiveColumnIndex"] != null)
            {
                RunuptoSensitiveColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-333,RunuptoSensitiveColumnIndex"].Index;
            }
           
        }

        /// <summary>
        /// 起始行索引
        /// </summary>
        public int StartRowIndex { get; set; }
        /// <summary>
        /// 结束行索引
        /// </summary>
        public int EndRowIndex { get; set; }
       
        /// <summary>
        /// 计算结果用的索引
        /// </summary>
        public int RunuptoSensitiveColumnIndex { get; set; }
        /// <summary>
        /// 使用部位索引
        /// </summary>
        public int PartialTextColumnIndex { get; set; }
        /// <summary>
        /// 设计强度等级索引
        /// </summary>
        public int StrongGradeColumnIndex { get; set; }
        /// <summary>
        /// 试件强度代表值
        /// </summary>
        public int TestStrongValueColumnIndex { get; set; }
        
        /// <summary>
        /// value change事件
        /// </summary>
        /// <param name="e">事件参数</param>
        public void Change(FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Both range ends are inclusive, so edits outside the tagged rows are ignored.
            if (e.Row >= StartRowIndex && e.Row <= EndRowIndex)
            {
                // Only edits to the grade or strength columns trigger recalculation, and both
                // values are then re-read from the row.
                if (e.Column == StrongGradeColumnIndex || e.Column == TestStrongValueColumnIndex)
                {
                    
                    decimal StrongGrade = GetCell(e.Row, StrongGradeColumnIndex);
                    decimal TestStrongValue = GetCell(e.Row, TestStrongValueColumnIndex);
                    // GetCell returns -1 only for an empty cell, so a missing grade or strength
                    // clears the result instead of computing it.
                    if (StrongGrade == -1 || TestStrongValue == -1)
                    {
                        ClearValue(e.Row);
                    }
                    else
                    {
                        // A zero grade, including unparsable text that GetCell turns into 0,
                        // leaves the result cell unchanged rather than dividing by zero.
                        if (StrongGrade != 0)
                        {
                            // Example: grade "M10" reads as 10 and strength 11.5, giving 100 *
                            // 11.5 / 10 = 115, stored as "115.00".
                            SetValue(e.Row, RunuptoSensitiveColumnIndex, 100 * TestStrongValue / StrongGrade);
                        }
                    }
                }
                
            }

        }

        /// <summary>
        /// 获取单元格值
        /// </summary>
        /// <param name="r">行</param>
        /// <param name="c">列</param>
        /// <returns>单元格数字值</returns>
        private decimal GetCell(Int32 r, Int32 c)
        {
            // -1 marks an empty cell; callers rely on it to tell empty apart from a value.
            if (m_Spread.ActiveSheet.Cells[r, c].Value == null|| m_Spread.ActiveSheet.Cells[r, c].Value == DBNull.Value)
                return -1;

            decimal Result;
            // Lowercasing and then removing "m" lets a grade like "M7.5" parse as 7.5.
            string s = m_Spread.ActiveSheet.Cells[r, c].Value.ToString().ToLower().Replace("m", "");
            // When parsing fails, Result stays 0, which Change treats as a grade it cannot divide
            // by.
            decimal.TryParse(s, out Result);
            return Result;
        }
        /// <summary>
        /// 设置单元格值
        /// </summary>
        /// <param name="r">行</param>
        /// <param name="c">列</param>
        /// <param name="o">待设置的值</param>
        private void SetValue(Int32 r, Int32 c, decimal o)
        {
            // The -1 passed by ClearValue empties both the target cell and column 1 of the row.
            if (-1 == o||o.ToString()=="非数字")
            {
                m_Spread.ActiveSheet.Cells[r, c].Value = string.Empty;
                m_Spread.ActiveSheet.Cells[r, 1].Value = string.Empty;
            }
            else
            {
                // The cell is switched to a text type so the formatted two-decimal string is
                // stored and shown as-is.
                if (!(m_Spread.ActiveSheet.Cells[r, c].CellType is FarPoint.Win.Spread.CellType.TextCellType))
                {
                    m_Spread.ActiveSheet.Cells[r, c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                }

                m_Spread.ActiveSheet.Cells[r, c].Value = o.ToString("#0.00");
                // Column 1 gets the row index minus 6, for example row 7 gets "1".
                m_Spread.ActiveSheet.Cells[r, 1].Value = Convert.ToString(r - 6);
            }
        }
        /// <summary>
        /// 清空行
        /// </summary>
        /// <param name="rowindex">行索引</param>
        private void ClearValue(Int32 rowindex)
        {
            SetValue(rowindex, RunuptoSensitiveColumnIndex, -1);
        }

        /// <summary>
        /// 获取砂浆数据
        /// </summary>
        /// <returns>砂浆数据数组</returns>
        public System.Collections.Generic.List<MortarData> GetMortarData()
        {
            System.Collections.Generic.List<MortarData> md = new System.Collections.Generic.List<MortarData>();
            for (int r = StartRowIndex; r <= EndRowIndex; r++)
            {
                // Rows are read from the first sheet through their displayed text, trimmed.
                string PartialText = m_Spread.Sheets[0].Cells[r, PartialTextColumnIndex].Text.Trim();
                string StrongGrade = m_Spread.Sheets[0].Cells[r, StrongGradeColumnIndex].Text.Trim();
                string TestStrongValue = m_Spread.Sheets[0].Cells[r, TestStrongValueColumnIndex].Text.Trim();
                decimal res=0;
                // A fully blank row ends the scan quietly; rows after it are not read.
                if (string.IsNullOrEmpty(PartialText) && string.IsNullOrEmpty(StrongGrade) && string.IsNullOrEmpty(TestStrongValue))
                {
                    break;
                }
                else if (string.IsNullOrEmpty(PartialText) || string.IsNullOrEmpty(StrongGrade) || string.IsNullOrEmpty(TestStrongValue))
                {
                    // A partly filled row shows a warning and stops the scan, so only the rows
                    // before it are returned.
                    System.Windows.Forms.MessageBox.Show("请确保 使用部位，设计强度等级，试件强度代表值 输入数据",
                         "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                else if(!decimal.TryParse(TestStrongValue.ToString(),out res)){
                    System.Windows.Forms.MessageBox.Show("请确保 试件强度代表值的输入数据是数字",
                         "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                else
                {
                    md.Add(
                        new MortarData()
                        {
                            PartialText = PartialText,
                            StrongGrade = StrongGrade,
                            TestStrongValue = res,
                        });
                }
            }
            // The list may be empty when the first row is blank or invalid.
            return md;
        }

        /// <summary>
        /// 表格对象
        /// </summary>
        private FarPoint.Win.Spread.FpSpread m_Spread = null;
    }
}
