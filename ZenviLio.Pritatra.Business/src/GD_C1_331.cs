/*
 * Binds to a FarPoint sheet laid out as a strength record and looks up its data rows and columns
 * by string keys such as "8,GD-C1-331,StartRowIndex". Change recomputes a percentage column
 * whenever the grade or test value in a data row is edited. GetConcreteData reads the filled rows
 * into ConcreteData objects and stops at the first blank or invalid row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 现场检测混凝土抗压强度混凝土抗压强度统计、评定记录
    /// </summary>
    public class GD_C1_331
    {
        FarPoint.Win.Spread.FpSpread m_Spread = null;

        /// <summary>
        /// Each index stays 0 when the sheet has no row or column with the matching key, so the
        /// sheet must define all six keys for Change and GetConcreteData to read the right cells.
        /// </summary>
        public GD_C1_331(FarPoint.Win.Spread.FpSpread Spread)
        {
            m_Spread = Spread;
            if (m_Spread.ActiveSheet.Rows["8,GD-C1-331,StartRowIndex"] != null)
            {
                StartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-331,StartRowIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Rows["8,GD-C1-331,EndRowIndex"] != null)
            {
                EndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C1-331,EndRowIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-331,PartialTextColumnIndex"] != null)
            {
                PartialTextColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-331,PartialTextColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-331,StrongGradeColumnIndex"] != null)
            {
                StrongGradeColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-331,StrongGradeColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-331,TestStrongValueColumnIndex"] != null)
            {
                TestStrongValueColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-331,TestStrongValueColumnIndex"].Index;
            }
            if (m_Spread.ActiveSheet.Columns["8,GD-C1-331,RunuptoSensitiveColumnIndex"] != null)
            {
                RunuptoSensitiveColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C1-331,RunuptoSensitiveColumnIndex"].Index;
            }
        }

        /// <summary>
        /// Reacts only to edits inside the inclusive data row range and in the grade or test
        /// column. For example, grade "C30" with test value 33.6 gives 100 × 33.6 / 30 = 112.00 in
        /// the result column. If either cell is empty the result is cleared, and a grade that
        /// parses to 0 leaves the result unchanged, which avoids dividing by zero.
        /// </summary>
        public void Change(ChangeEventArgs e)
        {
            if (e.Row >= StartRowIndex && e.Row <= EndRowIndex)
            {
                if (
                    ((e.Column == StrongGradeColumnIndex) || (e.Column == TestStrongValueColumnIndex))
                    )
                {
                    decimal strong1 = GetCell(e.Row, StrongGradeColumnIndex);
                    decimal strong2 = GetCell(e.Row, TestStrongValueColumnIndex);
                    if (strong1 == -1 || strong2 == -1)
                    {
                        ClearValue(e.Row); ;
                    }
                    else if (strong1 != 0)
                    {
                        SetValue(e.Row, RunuptoSensitiveColumnIndex, Math.Round(100 * strong2 / strong1, 2));
                    }
                }
            }
        }

        /// <summary>
        /// 获取混凝土数据
        /// </summary>
        /// <returns></returns>
        public List<ConcreteData> GetConcreteData()
        {
            List<ConcreteData> concretedatalist = new List<ConcreteData>();
            // Reads data rows top to bottom and returns what it has collected when it stops. It
            // stops at the first fully empty row, at a partly filled row after a warning, or at a
            // test value that is not a decimal after another warning. The grade is kept as its raw
            // text.
            for (int r = StartRowIndex; r <= EndRowIndex; r++)
            {
                string partialText = m_Spread.Sheets[0].Cells[r, PartialTextColumnIndex].Text.Trim();
                string strongGrade = m_Spread.Sheets[0].Cells[r, StrongGradeColumnIndex].Text.Trim();
                string testStrongValue = m_Spread.Sheets[0].Cells[r, TestStrongValueColumnIndex].Text.Trim();
                decimal s_testStrongValue = 0;

                if (string.IsNullOrEmpty(partialText) && string.IsNullOrEmpty(strongGrade) && string.IsNullOrEmpty(testStrongValue))
                {
                    break;
                }
                if (!(!string.IsNullOrEmpty(partialText) && !string.IsNullOrEmpty(strongGrade) && !string.IsNullOrEmpty(testStrongValue)))
                {
                    MessageBox.Show("请确保 使用部位，设计强度等级，试件强度代表值 输入数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }

                if (decimal.TryParse(testStrongValue, out s_testStrongValue))
                {
                    concretedatalist.Add(new ConcreteData()
                    {
                        PartialText = partialText ,
                        StrongGrade = strongGrade,
                        TestStrongValue = s_testStrongValue 
                    });
                }
                else
                {
                    MessageBox.Show("请确保 试件强度代表值的输入数据是数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }
            return concretedatalist;
        }

        /// <summary>
        /// Returns -1 for an empty cell so callers can tell it apart from a real value. Otherwise
        /// it lower-cases the text and drops every "c", so "C30" becomes 30, and text that still
        /// fails to parse yields 0.
        /// </summary>
        private decimal GetCell(int r, int c)
        {
            if (m_Spread.ActiveSheet.Cells[r, c].Value == null 
                || m_Spread.ActiveSheet.Cells[r, c].Value == DBNull.Value)
                return -1;

            decimal d;
            string str = m_Spread.ActiveSheet.Cells[r, c].Value.ToString().ToLower().Replace("c", "");
            decimal.TryParse(str, out d);
            return d;
        }

        /// <summary>
        /// Passing -1 clears both the target cell and column 1. Any other value is written as text
        /// with two decimals after switching the cell to a text cell type, and column 1 gets the
        /// row index minus 6, so row 8 gets "2".
        /// </summary>
        private void SetValue(int r, int c, decimal o)
        {
            if (-1 == o || o.ToString() == "非数字")
            {
                m_Spread.ActiveSheet.Cells[r, c].Value = string.Empty;
                //数字计数
                m_Spread.ActiveSheet.Cells[r, 1].Value = string.Empty;
            }
            else
            {
                if (!(m_Spread.ActiveSheet.Cells[r, c].CellType is TextCellType))
                {
                    m_Spread.ActiveSheet.Cells[r, c].CellType = new TextCellType();
                }
                m_Spread.ActiveSheet.Cells[r, c].Value = o.ToString("#0.00");
                //数字计数
                m_Spread.ActiveSheet.Cells[r, 1].Value = Convert.ToString(r - 6);
            }
        }
        
        private void ClearValue(int rowindex)
        {
            SetValue(rowindex, RunuptoSensitiveColumnIndex, -1);
        }

        /// <summary>
        /// 开始行索引
        /// </summary>
        public int StartRowIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 结束行索引
        /// </summary>
        public int EndRowIndex { 
            get;
            set;
        }
        /// <summary>
        /// 设计强度等级
        /// </summary>
        public int StrongGradeColumnIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 检验结果
        /// </summary>
        public int RunuptoSensitiveColumnIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 试件强度代表值
        /// </summary>
        public int TestStrongValueColumnIndex
        {
            get;
            set;
        } 
        /// <summary>
        /// 使用部位
        /// </summary>
        public int PartialTextColumnIndex
        {
            get;
            set;
        }

        

    }
}
