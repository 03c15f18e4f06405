/*
 * Implements part of the template management form: ribbon handlers that write a comma-separated
 * marker into the Tag of the active row, column or cell of the template spreadsheet, helpers that
 * draw borders on template sheets, and commands that refresh a template from a library database,
 * protect stored templates and find templates in the tree. Every marker handler builds its Tag
 * text the same way, from a fixed number, a fixed code for its group and the Tag of the clicked
 * ribbon button. SetProtect is reached for one selected node from the ribbon, or for a subtree
 * through SetNodesProtect. It replaces the spreadsheet control's contents, edits each sheet, then
 * saves, compresses and writes back the table object, updating the shared iSucceed3/iTotal3
 * progress counters. btnInputTemplet_Click depends on the connection that btnConnLibrary_Click
 * creates.
 */
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using System.IO;
using FarPoint.Win;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.Fields;
using JRControls;

namespace ZenviLio.Pritatra.Business
{
    public partial class frmTempletManage : BForm
    {
        #region mrCellRuler 设置为表格列头

        /// <summary>
        /// Marks the active row with "8,GD-C1-335," followed by the clicked button's Tag text; a
        /// button tagged X gives "8,GD-C1-335,X". All four handlers in this group write the same
        /// prefix, so only the button's own Tag tells the marked roles apart.
        /// </summary>
        private void rbProjectStartRowIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            // With no active row there is nothing to tag, so the click is ignored.
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            // The button is cast to RibbonItem to read its Tag; a null Tag on the button would
            // make ToString throw here.
            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same as rbProjectStartRowIndex2_Click: tags the active row with the GD-C1-335 prefix and
        /// the button's Tag.
        /// </summary>
        private void rbProjectEndRowIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same row-tagging pattern with the GD-C1-335 prefix; only the sender's Tag differs.
        /// </summary>
        private void rbResultStartRowIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same row-tagging pattern with the GD-C1-335 prefix; only the sender's Tag differs.
        /// </summary>
        private void rbResultEndRowIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        #endregion

        #region mrRow 设置为表格行
        /// <summary>
        /// Column counterpart of the row handlers above: the active column's Tag becomes
        /// "8,GD-C1-335," plus the clicked button's Tag, and the click does nothing when no column
        /// is active.
        /// </summary>
        private void rbProjectfmkColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GD-C1-335 prefix.
        /// </summary>
        private void rbnColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GD-C1-335 prefix.
        /// </summary>
        private void rbmfcuColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GD-C1-335 prefix.
        /// </summary>
        private void rbfcuminColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GD-C1-335 prefix.
        /// </summary>
        private void rb11fmkColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GD-C1-335 prefix.
        /// </summary>
        private void rb085fcukColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Unlike the column handlers before it, this one tags only the active cell, still with the
        /// "8,GD-C1-335," prefix and the button's Tag.
        /// </summary>
        private void rbStrongGradeFmkColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Tags the active cell with the GD-C1-335 prefix, like rbStrongGradeFmkColumnIndex2_Click.
        /// </summary>
        private void rbComputerFormulaColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Tags the active cell with the GD-C1-335 prefix, like rbStrongGradeFmkColumnIndex2_Click.
        /// </summary>
        private void rbJudgeColumnIndex2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("8,{0},{1}",
                "GD-C1-335", ((RibbonItem)tsmi).Tag.ToString());
        }
        #endregion

        #region mrStat 设置为续统计
        /// <summary>
        /// Tags the active row with "8,GDAQ2030301," plus the button's Tag, and ignores the click
        /// when no row is active.
        /// </summary>
        private void rbStatRowIndedx_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GDAQ2030301", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same row-tagging pattern with the GDAQ2030301 prefix.
        /// </summary>
        private void rbSubFullmarkRowIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GDAQ2030301", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Tags the active column with the GDAQ2030301 prefix and the button's Tag.
        /// </summary>
        private void rbSubStatStartColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GDAQ2030301", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same column-tagging pattern with the GDAQ2030301 prefix.
        /// </summary>
        private void rbTotalStatColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GDAQ2030301", ((RibbonItem)tsmi).Tag.ToString());
        }
        #endregion

        #region mrHelp1 设置为主辅1

        /// <summary>
        /// Tags the active column with "8,GD-C4-6320," plus the button's Tag; the handlers that
        /// follow in this group differ only in the target (row, column or cell) and, for the date
        /// cells, the leading number.
        /// </summary>
        private void rbHeight0ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Row version: tags the active row with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight0StartRowIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Row version: tags the active row with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight0EndRowIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveRow == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveRow.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }

        /// <summary>
        /// Column version with the GD-C4-6320 prefix; only the button's Tag differs.
        /// </summary>
        private void rbTotalDown1ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbTotalDown2ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbTotalDown3ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight1ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight2ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight3ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbHeight4ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbDown1ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbDown2ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbDown3ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Column version with the GD-C4-6320 prefix.
        /// </summary>
        private void rbDown4ColumnIndex_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveColumn == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveColumn.Tag = string.Format("8,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }

        /// <summary>
        /// Cell handler whose marker starts with 6 instead of 8; a button tagged X gives
        /// "6,GD-C4-6320,X" on the active cell.
        /// </summary>
        private void rbHeight0DateCell_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            // Code that reads these Tags back can tell this entry from the row and column markers
            // by the leading 6.
            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same 6-prefixed cell tagging as rbHeight0DateCell_Click.
        /// </summary>
        private void rbDate1_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same 6-prefixed cell tagging as rbHeight0DateCell_Click.
        /// </summary>
        private void rbDate2_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same 6-prefixed cell tagging as rbHeight0DateCell_Click.
        /// </summary>
        private void rbDate3_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }
        /// <summary>
        /// Same 6-prefixed cell tagging as rbHeight0DateCell_Click.
        /// </summary>
        private void rbDate4_Click(object sender, EventArgs e)
        {
            RibbonButton tsmi = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0},{1}",
                "GD-C4-6320", ((RibbonItem)tsmi).Tag.ToString());
        }


        #endregion

        #region 私有方法和函数

        //重新给表中所有GDAQXXXX所在列处画线
        private Exception RedrawTableNOBorder(FarPoint.Win.Spread.SheetViewCollection sheets)
        {
            // Errors are handed back to the caller as the return value instead of being thrown;
            // null means the pass finished without an exception.
            try
            {
                // These two flags carry a match found in the inner column loop out through the row
                // and sheet loops.
                bool bBreakI = false;
                bool bBreakJ = false;
                foreach (SheetView sv in sheets)
                {
                    bBreakI = false;
                    for(int i=0;i<sv.Rows.Count;i++)
                    {
                        bBreakJ = false;
                        for(int j=0; j<sv.Columns.Count;j++)
                        {
                            Cell cell = sv.Cells[i, j];
                            // The match ignores case and surrounding spaces, so " gdaq12" counts
                            // as a match.
                            if (cell.Text.Trim().ToUpper().StartsWith("GDAQ"))
                            {
                                Cell cellNext;
                                // Skips past a merged cell: a match at column 2 with ColumnSpan 3
                                // puts the border on column 5, the first cell to its right.
                                cellNext = sv.Cells[i, j+cell.ColumnSpan];
                                // Every side of that neighbouring cell gets a 1-pixel solid black
                                // line.
                                cellNext.Border = new ComplexBorder(
                                    new ComplexBorderSide(Color.Black, 1, DashStyle.Solid), 
                                    new ComplexBorderSide(Color.Black, 1, DashStyle.Solid),
                                                     new ComplexBorderSide(Color.Black, 1, DashStyle.Solid),
                                                     new ComplexBorderSide(Color.Black, 1, DashStyle.Solid));
                                // Only the first match is bordered; the flags then stop the
                                // column, row and sheet loops in turn, so later sheets are not
                                // scanned.
                                bBreakJ = true;
                                break;
                            }
                        }

                        if(bBreakJ)
                        {
                            bBreakI = true;
                            break;
                        }
                    }

                    if(bBreakI)
                    {
                        break;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //绘制表格的边框
        private void DrawOutlineBorder()
        {
            // Exceptions are written to the console and not rethrown, so a failure leaves whatever
            // borders were already applied.
            try
            {
                int iRowTop = 0;
                int iRowBottom = 0;
                int iColumnLeft = 0;
                int iColumnRight = 0;
                // Rows with height 10 or less act as boundary markers, and the scan starts at row
                // 2. The first such row becomes the top boundary and the second the bottom; any
                // later narrow rows are ignored.
                for (int i = 2; i < fpSpreadTemplet.ActiveSheet.RowCount; i++)
                {
                    if (fpSpreadTemplet.ActiveSheet.Rows[i].Height <= 10f)
                    {
                        // Zero works as "not found yet" because the loop never looks at row 0.
                        if (iRowTop == 0)
                        {
                            iRowTop = i;
                        }
                        else if (iRowBottom == 0)
                        {
                            iRowBottom = i;
                        }
                    }
                }
                // Finds the leftmost narrow column (width 10 or less), stopping at the first hit.
                for (int j = 0; j < fpSpreadTemplet.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpreadTemplet.ActiveSheet.Columns[j].Width <= 10f)
                    {
                        if (iColumnLeft == 0)
                        {
                            iColumnLeft = j;
                            break;
                        }
                    }
                }
                // Scans from the right to find the rightmost narrow column.
                for (int j = fpSpreadTemplet.ActiveSheet.ColumnCount - 1; j >= 0; j--)
                {
                    if (fpSpreadTemplet.ActiveSheet.Columns[j].Width <= 10f)
                    {
                        if (iColumnRight == 0)
                        {
                            iColumnRight = j;
                            break;
                        }
                    }
                }

                // The bordered block lies strictly between the boundaries. For example, narrow
                // rows 5 and 30 with narrow columns 1 and 12 give rows 6 to 29 (count 24) and
                // columns 2 to 11 (count 10).
                int iRowStart = iRowTop + 1;
                int iColumnStart = iColumnLeft + 1;
                // With only one narrow row, the block runs to the sheet's last row.
                if (iRowBottom == 0)
                {
                    iRowBottom = fpSpreadTemplet.ActiveSheet.RowCount;
                }
                int iRowCount = iRowBottom - iRowTop - 1;
                int iColumnCount = iColumnRight - iColumnLeft - 1;
                // Each pass clears the selection before adding a range, so GetSelection(0) always
                // returns the range just added.
                fpSpreadTemplet.ActiveSheet.ClearSelection();
                fpSpreadTemplet.ActiveSheet.AddSelection(iRowStart, iColumnStart, iRowCount, iColumnCount);
                CellRange cr = fpSpreadTemplet.ActiveSheet.GetSelection(0);
                // Draws a 2-pixel black outline around the whole block.
                fpSpreadTemplet.ActiveSheet.SetOutlineBorder(cr, new ComplexBorder(new ComplexBorderSide(Color.Black, 2, DashStyle.Solid)));

                // The ComplexBorder sides below follow the constructor order left, top, right,
                // bottom. Here the column just left of the block gets a white right side.
                if (iColumnStart > 0)
                {
                    fpSpreadTemplet.ActiveSheet.ClearSelection();
                    fpSpreadTemplet.ActiveSheet.AddSelection(iRowStart, iColumnStart - 1, iRowCount, 1);
                    cr = fpSpreadTemplet.ActiveSheet.GetSelection(0);
                    fpSpreadTemplet.ActiveSheet.SetOutlineBorder(cr, new ComplexBorder(null, null, new ComplexBorderSide(Color.White, 1, DashStyle.Solid), null));
                }
                // For the row just above the block, the outer bottom edge and the inner bottom
                // edges are both set to white.
                if (iRowStart > 0)
                {
                    fpSpreadTemplet.ActiveSheet.ClearSelection();
                    fpSpreadTemplet.ActiveSheet.AddSelection(iRowStart - 1, iColumnStart, 1, iColumnCount);
                    cr = fpSpreadTemplet.ActiveSheet.GetSelection(0);
                    fpSpreadTemplet.ActiveSheet.SetOutlineBorder(cr, new ComplexBorder(null, null, null, new ComplexBorderSide(Color.White, 1, DashStyle.Solid)));
                    fpSpreadTemplet.ActiveSheet.SetInsideBorder(cr, new ComplexBorder(null, null, null, new ComplexBorderSide(Color.White, 1, DashStyle.Solid)));
                }
                // Sets a white left side on the block's last column.
                if (iColumnStart < fpSpreadTemplet.ActiveSheet.ColumnCount)
                {
                    fpSpreadTemplet.ActiveSheet.ClearSelection();
                    fpSpreadTemplet.ActiveSheet.AddSelection(iRowStart, iColumnStart + iColumnCount - 1, iRowCount, 1);
                    cr = fpSpreadTemplet.ActiveSheet.GetSelection(0);
                    fpSpreadTemplet.ActiveSheet.SetOutlineBorder(cr, new ComplexBorder(new ComplexBorderSide(Color.White, 1, DashStyle.Solid), null, null, null));
                }
                // Sets a white top side on the block's last row.
                if (iRowStart < fpSpreadTemplet.ActiveSheet.RowCount)
                {
                    fpSpreadTemplet.ActiveSheet.ClearSelection();
                    fpSpreadTemplet.ActiveSheet.AddSelection(iRowStart + iRowCount - 1, iColumnStart, 1, iColumnCount);
                    cr = fpSpreadTemplet.ActiveSheet.GetSelection(0);
                    fpSpreadTemplet.ActiveSheet.SetOutlineBorder(cr, new ComplexBorder(null, new ComplexBorderSide(Color.White, 1, DashStyle.Solid), null, null));
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + ex.StackTrace);
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {

        }

        //连接模板库
        private void btnConnLibrary_Click(object sender, EventArgs e)
        {
            // Each click replaces _IDBLibrfile with a new SQLite connection object on a fixed file
            // path, which btnInputTemplet_Click then queries.
            _IDBLibrfile = new SQLite(DataBaseType.SQLite, @"d:\Library.jrzl");
            // The password is produced by Function.Encrypt from a library password constant and a
            // key.
            _IDBLibrfile.Password = Function.Encrypt(Function.LIBDB_PASSWORD, Function.PasswordKey);
        }

        //用模板库中的数据更新所选模板
        private void btnInputTemplet_Click(object sender, EventArgs e)
        {
            // Expects the selected tree node's Tag to hold a TempletTable and _IDBLibrfile to be
            // set by btnConnLibrary_Click beforehand.
            TempletTable templetTable = tvTemplet.SelectedNode.Tag as TempletTable;
            string sqlStr = "select * from TempletTable" +
                 " where TempletTableID=" +
                 templetTable.TempletTableID.ToString();
            // The row is looked up by the selected template's TempletTableID.
            DataTable dtTempletTable = _IDBLibrfile.Query(sqlStr);

            // Only the first returned row is read, and its columns are copied field by field onto
            // the in-memory template.
            templetTable.TempletTableName = dtTempletTable.Rows[0]["TempletTableName"].ToString();
            templetTable.TempletTableNO = dtTempletTable.Rows[0]["TempletTableNO"].ToString();
            templetTable.ImageIndex = Convert.ToInt32(dtTempletTable.Rows[0]["ImageIndex"].ToString());
            templetTable.SortID = Convert.ToInt32(dtTempletTable.Rows[0]["SortID"].ToString());
            // The stored spreadsheet bytes are taken as-is; a value that is not a byte array gives
            // null.
            templetTable.TableObject = dtTempletTable.Rows[0]["TempletTableObject"] as byte[];
            templetTable.CheckoutBindTableID = dtTempletTable.Rows[0]["CheckoutBindTableID"].ToString();
            // IsStat is true only when the column's text is exactly "1".
            templetTable.IsStat = dtTempletTable.Rows[0]["IsStat"].ToString()=="1"? true : false;

            // Update persists the copied fields, and the outcome is shown as btnConnLibrary's
            // caption.
            if (!templetTable.Update())
            {
                btnConnLibrary.Text = "更新失败";
            }
            else
            {
                btnConnLibrary.Text = "OK";
            }
        }

        private void rbRemoveHeaderLock_Click(object sender, EventArgs e)
        {
            // Refreshing paints the template's name before the synchronous SetProtect work starts.
            labelLibraryName.Text = tvTemplet.SelectedNode.Text;
            labelLibraryName.Refresh();
            // Processes only the selected node, not its children, so iTotal3 is not incremented on
            // this path.
            SetProtect(tvTemplet.SelectedNode);
            labelMessage.Text = btnMerge.Text + " Finished";
        }

        //设置子节点 （设置属于TreeTable表的保护）
        private void SetNodesProtect(TreeNodeCollection nodes)
        {
            // Walks the tree recursively: nodes with image index 14 or 2 are counted in iTotal3
            // and protected, nodes with image index 0 are descended into, and all other nodes and
            // their subtrees are skipped.
            foreach (TreeNode node in nodes)
            {
                if (node.ImageIndex == 14 || node.ImageIndex == 2)
                {
                    iTotal3++;
                    SetProtect(node);
                }
                else if (node.ImageIndex == 0)
                { 
                    SetNodesProtect(node.Nodes);
                }
            }
        }

        private void rbZip_Click(object sender, EventArgs e)
        {
            // Disables the button and shows a wait cursor during ExecuteZip; the finally block
            // restores both even if the call throws.
            try
            {
                ((RibbonItem)rbZip).Enabled = false;
                Cursor = Cursors.WaitCursor;
                IDBLibrafile.ExecuteZip();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + ex.StackTrace);
            }
            finally
            {
                ((RibbonItem)rbZip).Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        //查找模板
        private void rbFind_Click(object sender, EventArgs e)
        {
            // Opens a non-modal, topmost search window owned by this form and gives it the list of
            // tree nodes to search.
            frmFindTemplet ftTemp = new frmFindTemplet(false);
            ftTemp.TableTreeNodes = listTreeNode;
            // Each click opens a new window with its own subscription, and a match is reported
            // back through Find_PositionTable.
            ftTemp.PositionTable += new EventHandler<NewTableEventArgs>(Find_PositionTable);
            ftTemp.TopLevel = true;
            ftTemp.TopMost = true;
            ftTemp.Show(this);
        }

        //定位表格
        private void Find_PositionTable(object sender, NewTableEventArgs e)
        {
            // Selects the first node of the match and expands its parent so that the node is
            // visible.
            tvTemplet.SelectedNode = e.TempletTreeNodeCollection[0];
            tvTemplet.SelectedNode.Parent.Expand();
        }

        //保护表
        private void SetProtect(TreeNode node)
        {
            // m_Templet and the local table below both read the same node Tag.
            m_Templet = node.Tag as TempletTable;
            // Nodes with no stored spreadsheet, including a DBNull value, are skipped without
            // touching the control or the counters.
            if (m_Templet == null || m_Templet.TableObject == null || (object)m_Templet.TableObject == DBNull.Value)
            {
                return;
            }
            // Resetting before Open discards whatever the spreadsheet control was showing, so the
            // sheets are rebuilt from the stored template.
            fpSpreadTemplet.Reset();
            fpSpreadTemplet.Open(m_Templet.Stream);
            // Each sheet has its headers hidden and protection turned on, then every cell is
            // unlocked, so protection marks the sheet but does not block editing of those cells.
            foreach (SheetView sv in fpSpreadTemplet.Sheets)
            {
                sv.RowHeader.Visible = false;
                sv.ColumnHeader.Visible = false;
                sv.Protect = true;
                sv.LockBackColor = Function.ColorLockBack;
                // This range covers the whole sheet, from (0,0) to the last row and column.
                Cell cell = sv.Cells[0, 0, sv.RowCount - 1, sv.ColumnCount - 1];
                cell.Locked = false;
                if (cell.Locked)
                {
                    cell.Locked = false;
                }
            }

            //将保护之后的表格进行保存
            string fileName = Function.GetTempFileName(TableObjectFileType.Tables, "");
            TempletTable table = node.Tag as TempletTable;
            // Sheet 0 is made active before saving, so the saved file has its first sheet active.
            if (fpSpreadTemplet.ActiveSheetIndex != 0)
            {
                fpSpreadTemplet.ActiveSheetIndex = 0;
            }
            // The template is written back only if saving to the temporary file succeeds.
            if (fpSpreadTemplet.Save(fileName, false))
            {
                byte[] bytArr = Function.File2ByteArray(fileName);
                // The stored object is the compressed file bytes, tagged with the Tables file
                // type.
                table.TableObject = Function.Compress(bytArr);
                table.TableObjectFileType = TableObjectFileType.Tables;
                // The temporary file is deleted and iSucceed3 incremented only after the database
                // update succeeds; a failed delete is ignored.
                if (table.UpdateTableObject())
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }
                    iSucceed3++;
                    node.Tag = table;
                }
            }
            // Shows progress as succeeded/total, for example "3/5", and refreshes so the label
            // updates during a long SetNodesProtect run.
            labelMessage.Text = string.Format(@"{0}/{1}", iSucceed3.ToString(), iTotal3.ToString());
            labelMessage.Refresh();

            Function.ClearMemory();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

        }


        #endregion

        /// <summary>
        /// Disposes the designer-created components container when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
