/*
 * Handles the template editor's ribbon, list and tree actions. It merges selected cells while
 * copying their top-left text, and builds, edits, saves and deletes original-record items in a
 * list view. It also rescales every sheet's rows and columns to a paper size, trims unused rows
 * and columns, reorders templates with their stored sort IDs, and inserts a barcode image. The
 * barcode and save paths share one write sequence: save the Spread control to a temporary Excel
 * file, compress its bytes into the selected template's TableObject, then persist with
 * UpdateTableObject. Resize and reorder code detaches its own change event (RowHeightChanged,
 * ColumnWidthChanged or AfterSelect) around the bulk change, reattaches it, then runs the grid
 * check once.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Design;
using ZenviLio.Pritatra.Business;
 


namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 模板管理（用于新建模板、修改模板、删除模板等）
    /// </summary>
    public partial class frmTempletManage : BForm
    {
        #region 表格
        /// <summary>
        /// Only header row 0 is reset to white, across every column of the active sheet; any
        /// further header rows keep their colour.
        /// </summary>
        private void rButtonResetColumnColor_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < fpSpreadTemplet.ActiveSheet.ColumnCount; i++)
            {
                fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, i).BackColor = Color.White;
            }
        }

        /// <summary>
        /// For each selected range, every column of the range becomes one vertical span covering
        /// all its rows, and the range's top-left text goes into the top cell of each span.
        /// Example: a range at row 2, column 1 with 3 rows and 2 columns gives spans at (2,1) and
        /// (2,2), each 3 rows tall, both holding the text read from (2,1).
        /// </summary>
        private void rButtonSpanColumsCopy_Click(object sender, EventArgs e)
        {
            // 选中单元格
            CellRange[] spreadSelections = GetSpreadSelections();
            foreach (CellRange range in spreadSelections)
            {
                //取文本
                string v1 = fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column].Text;
                for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                {
                    fpSpreadTemplet.ActiveSheet.AddSpanCell(range.Row, i, range.RowCount, 1);// 按列合并n行
                    fpSpreadTemplet.ActiveSheet.Cells[range.Row, i].Value = v1;
                }
            }
        }

        /// <summary>
        /// Row-wise counterpart: each row of the selection becomes one span across all selected
        /// columns, and the top-left text is written into the first cell of each row. Example: 3
        /// rows by 2 columns at (2,1) gives spans starting at (2,1), (3,1) and (4,1), each 2
        /// columns wide.
        /// </summary>
        private void rButtonSpanRowCopy_Click(object sender, EventArgs e)
        {
            // 选中单元格
            CellRange[] spreadSelections = GetSpreadSelections();
            foreach (CellRange range in spreadSelections)
            {
                string v1 = fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column].Text;
                for (int j = range.Row; j < range.Row + range.RowCount; j++)
                {
                    fpSpreadTemplet.ActiveSheet.AddSpanCell(j, range.Column, 1, range.ColumnCount);// 按行合并n列
                    fpSpreadTemplet.ActiveSheet.Cells[j, range.Column].Value = v1;
                }
            }
        }

        #endregion

        #region 原始记录项处理
        private void btnLoadORItems_Click(object sender, EventArgs e)
        {
            // Stored items are reloaded only when m_LibraryID is "15" and a template is loaded; in
            // any other case the click changes nothing and the list keeps what it showed.
            if (m_LibraryID == "15" && m_Templet != null)
            {
                LoadOriginalRecord(m_Templet);
            }

        }

        /// <summary>
        /// 装载原始记录项
        /// </summary>
        /// <param name="templet"></param>
        /// <returns></returns>
        bool LoadOriginalRecord(TempletTable templet)
        {
            // The list is cleared before querying, so a template with no stored records ends with
            // an empty list.
            lvDictOriginalRecord.Items.Clear();

            string strSql = string.Format("select * from DictOriginalRecord2GBTable where LibraryID={0} and templetTableId={1}"
                , templet.LibraryID, templet.TempletTableID);
            DataTable dt = IDBLibrafile.Query(strSql);

            // The return value reports whether the query found any row. It is fixed before the
            // loop, so it does not depend on the list items being built.
            bool returnValue = dt.Rows.Count > 0;
            foreach (DataRow dr in dt.Rows)
            {
                DictOriginalRecord2GBTable dc = new DictOriginalRecord2GBTable(IDBLibrafile, dr);

                // Row layout is an empty first column, then type, name, minimum count and true
                // count. The double-click handler writes SubItems 1 to 4 by these positions, so
                // the order must stay the same.
                ListViewItem lvi = new ListViewItem();
                lvi.Text = string.Empty;
                lvi.SubItems.Add(dc.ItemType);
                lvi.SubItems.Add(dc.ItemName);
                lvi.SubItems.Add(dc.MinCount);
                lvi.SubItems.Add(dc.TrueCount);

                // The record object is kept in Tag so the save, delete and edit handlers can reach
                // it from the row.
                lvi.Tag = dc;
                lvDictOriginalRecord.Items.Add(lvi);
            }
            dt.Dispose();

            return returnValue;
        }

        private void btnGetORItems_Click(object sender, EventArgs e)
        {
            // Building replaces the list, and the new items are not written to the database until
            // Save is clicked. The list is already empty when the method returns early for a
            // missing node, Tag or table object.
            lvDictOriginalRecord.Items.Clear();
            if (tvTemplet.SelectedNode == null || tvTemplet.SelectedNode.Tag == null) return;
            TempletTable templet = tvTemplet.SelectedNode.Tag as TempletTable;
            if (templet == null || templet.TableObject == null || templet.TableObject == DBNull.Value) return;

            // Function.GetProjectItemText appends each sheet's item strings to this one shared
            // list, in sheet order.
            List<string> list = new List<string>();
            foreach (SheetView sheet in fpSpreadTemplet.Sheets)
            {
                Function.GetProjectItemText(sheet, list);
            }

            lvDictOriginalRecord.Items.Clear();
            foreach (string item in list)
            {
                // Each string is comma separated. Outer commas are trimmed and doubled commas
                // collapsed before splitting; word 0 becomes the type, word 1 the sort number, and
                // the rest join into the name. Example: ",A项目,3,,x,y," trims to "A项目,3,,x,y",
                // collapses to "A项目,3,x,y", giving type "A", sort "3" and name "x\y". At least two
                // words are expected.
                string strItem = item.Trim(',').Replace(",,", ",");
                string[] words = strItem.Split(',');
                DictOriginalRecord2GBTable dict = new DictOriginalRecord2GBTable(IDBLibrafile);
                dict.LibraryID = templet.LibraryID;
                dict.TempletTableID = templet.TempletTableID;
                dict.GBName = string.Empty;
                dict.GBTableNO = string.Empty;
                // Line breaks and the "项目" suffix are removed, so a type written over two lines
                // such as "A\r\n项目" becomes "A".
                dict.ItemType = words[0].Replace("\r\n", string.Empty).Replace("项目", string.Empty);
                dict.ItemSortNO = words[1];
                string itemName = string.Empty;
                for (int i = 2; i < words.Length; i++)
                {
                    if (words[i] != string.Empty) /// modify:如果目标为""，会有两个"\\"连一起
                    {
                        // The first kept word starts the name with no leading separator, and later
                        // words are appended after a backslash. Example: words "x", "" and "y"
                        // give "x\y".
                        if (itemName == string.Empty)
                        {
                            itemName = words[i];
                        }
                        else
                        {
                            itemName += "\\" + words[i];
                        }
                    }
                }
                dict.ItemName = itemName;
                dict.ItemUnit = string.Empty;
                dict.ItemNumber = string.Empty;
                dict.ItemCheckWay = string.Empty;
                // New items start with both counts at "1". They are strings because the list shows
                // them directly.
                dict.MinCount = "1";
                dict.TrueCount = "1";

                ListViewItem lvi = new ListViewItem();
                lvi.Text = string.Empty;
                lvi.SubItems.Add(dict.ItemType);
                lvi.SubItems.Add(dict.ItemName);
                lvi.SubItems.Add(dict.MinCount);
                lvi.SubItems.Add(dict.TrueCount);

                lvi.Tag = dict;
                lvDictOriginalRecord.Items.Add(lvi);
            }

        }

        /// <summary>
        /// 删除原始记录项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRecord_Click(object sender, EventArgs e)
        {
            // Indexes of rows whose Delete succeeded are gathered first; removing items during the
            // foreach would change the collection while it is enumerated. Checked rows whose
            // Delete returns false stay in the list.
            List<int> listDel = new List<int>();
            foreach (ListViewItem item in lvDictOriginalRecord.Items)
            {
                if (item.Checked)
                {
                    DictOriginalRecord2GBTable table = item.Tag as DictOriginalRecord2GBTable;
                    if (table.Delete())
                    {
                        listDel.Add(item.Index);
                    }
                }
            }

            // Removal runs from the highest index down so earlier indexes stay valid. With indexes
            // 1 and 3, removing 3 first leaves 1 pointing at the same row.
            for (int i = listDel.Count - 1; i >= 0; i--)
            {
                lvDictOriginalRecord.Items.RemoveAt(listDel[i]);
            }
        }

        private void btnSaveORItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnSaveORItem.Enabled = false;

                // Records are saved in list order and the loop stops at the first false result.
                // Rows before that point stay saved; rows after it are not attempted.
                bool bReturn = true;
                foreach (ListViewItem item in lvDictOriginalRecord.Items)
                {
                    DictOriginalRecord2GBTable table = item.Tag as DictOriginalRecord2GBTable;
                    bReturn = bReturn && table.Save();
                    if (!bReturn)
                    {
                        break;
                    }
                }

                if (!bReturn)
                {
                    MessageBox.Show(this, "原始数据记录项保存出错，请稍后再试.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                // An exception shows the same message as a false result from Save, so the user
                // cannot tell the two apart.
                MessageBox.Show(this, "原始数据记录项保存出错，请稍后再试.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // The finally restores the cursor and re-enables the button on success, failure
                // and exception alike.
                this.Cursor = Cursors.Default;
                btnSaveORItem.Enabled = true;
            }
        }

        private void lvDictOriginalRecord_DoubleClick(object sender, EventArgs e)
        {
            if (lvDictOriginalRecord.SelectedItems == null || lvDictOriginalRecord.SelectedItems.Count == 0) return;

            // Only the first selected row is edited. On OK the four visible columns and the Tag
            // are all replaced from frm.Dict, so the row afterwards carries whatever object the
            // dialog returns.
            frmModifyRecord frm = new frmModifyRecord(lvDictOriginalRecord.SelectedItems[0].Tag as DictOriginalRecord2GBTable);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                lvDictOriginalRecord.SelectedItems[0].SubItems[1].Text = frm.Dict.ItemType;
                lvDictOriginalRecord.SelectedItems[0].SubItems[2].Text = frm.Dict.ItemName;
                lvDictOriginalRecord.SelectedItems[0].SubItems[3].Text = frm.Dict.MinCount;
                lvDictOriginalRecord.SelectedItems[0].SubItems[4].Text = frm.Dict.TrueCount;
                lvDictOriginalRecord.SelectedItems[0].Tag = frm.Dict;
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvDictOriginalRecord.Items)
            {
                // The loop only checks rows and never unchecks any, so a second click has no
                // further effect.
                if (item.Checked) continue;
                item.Checked = true;
            }
        }
        

        #endregion

        #region "纸张大小设置"

        private void rButtonApplyTableHeight_Click(object sender, EventArgs e)
        {
            // The handler is detached so each SetRowHeight during rescaling does not run the grid
            // check. It is reattached afterwards, and the check runs once at the end. The box text
            // is taken as millimetres and must parse as a number.
            fpSpreadTemplet.RowHeightChanged -= new RowHeightChangedEventHandler(fpSpreadTemplet_RowHeightChanged);
            this.ApplyPaperHeight(Convert.ToSingle(rUpDownTableHeight.TextBoxText));
            fpSpreadTemplet.RowHeightChanged += new RowHeightChangedEventHandler(fpSpreadTemplet_RowHeightChanged);

            CheckSpreadGridHeight();
        }

        private void rButtonApplyTableWidth_Click(object sender, EventArgs e)
        {
            // Same pattern for columns: the width handler stays detached while every column is
            // rescaled, and the single check runs after it is reattached.
            fpSpreadTemplet.ColumnWidthChanged -= new ColumnWidthChangedEventHandler(fpSpreadTemplet_ColumnWidthChanged);
            this.ApplyPaperWidth(Convert.ToSingle(rUpDownTableWidth.TextBoxText));
            fpSpreadTemplet.ColumnWidthChanged += new ColumnWidthChangedEventHandler(fpSpreadTemplet_ColumnWidthChanged);

            CheckSpreadGridWidth();
        }

        private void rButtonApplyPaper_Click(object sender, EventArgs e)
        {
            fpSpreadTemplet.RowHeightChanged -= new RowHeightChangedEventHandler(fpSpreadTemplet_RowHeightChanged);
            // Applies the stored paper height and then the stored width. Each dimension gets its
            // own detach, rescale, reattach and check, so a check never runs mid-rescale.
            this.ApplyPaperHeight(m_Paper_Height);
            fpSpreadTemplet.RowHeightChanged += new RowHeightChangedEventHandler(fpSpreadTemplet_RowHeightChanged);

            CheckSpreadGridHeight();


            fpSpreadTemplet.ColumnWidthChanged -= new ColumnWidthChangedEventHandler(fpSpreadTemplet_ColumnWidthChanged);
            this.ApplyPaperWidth(m_Paper_Width);
            fpSpreadTemplet.ColumnWidthChanged += new ColumnWidthChangedEventHandler(fpSpreadTemplet_ColumnWidthChanged);

            CheckSpreadGridWidth();
        }


        #endregion

        private void fpSpreadTemplet_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Runs after a user or code change to any column width while this handler is attached;
            // the apply handlers detach it during bulk changes.
            CheckSpreadGridWidth();
        }

        private void fpSpreadTemplet_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
        {
            // Row counterpart of the width handler, detached by the height and paper apply
            // handlers while they rescale.
            CheckSpreadGridHeight();
        }

        /// <summary>
        /// 设置纸张高度
        /// 该方法只定义了模板打印的大小，并不影响屏幕显示
        /// 纸张大小以模板创建时为基础，当选择不同的纸张大小时，应进行对应的纸张设置
        /// 设置时，优先设置页边距，再根据当前纸张大小设置数据打印的大小
        /// </summary>
        public void ApplyPaperHeight(float mmTableHeight)
        {/// 以mm为单位，将设置转换为Pixels
            /// 当指定纸张大小时，可能重设上下左右边距设置,这个高度表示包含页面边距，但不包含页眉、页脚区域
            float fHeight = mmTableHeight;

            ///  转换成100分之一英寸
            float pixHeight = Function.MillimetersToPixels100(
                fHeight - m_Templet.SheetPrintInfo.PrintTop - m_Templet.SheetPrintInfo.PrintBottom, false);

            /// 修改Spread的打印高度
            foreach (SheetView sheet in fpSpreadTemplet.Sheets)
            {
                /// 取得表格原来的打印高度
                float fSumHeight = 0;
                // The sheet's current total row height is summed first. Every row is then
                // multiplied by the same factor, keeping the proportions between rows while the
                // total moves to the target. Example: a target of 900 with rows 100 and 200 (sum
                // 300) gives a factor of 3, so the rows become 300 and 600. The target is the
                // millimetre height minus the top and bottom print margins, converted by
                // MillimetersToPixels100 with false.
                for (int j = 0; j < sheet.RowCount; j++)
                    fSumHeight = fSumHeight + sheet.GetRowHeight(j);

                /// 重设打印高度
                float fk = pixHeight / fSumHeight;
                // Each scaled height is rounded by Convert.ToInt32 (nearest, ties to even), so
                // with many rows the new total can differ slightly from the target.
                for (int j = 0; j < sheet.RowCount; j++)
                    sheet.SetRowHeight(j, Convert.ToInt32(fk * sheet.GetRowHeight(j)));
            }
        }

        /// <summary>
        /// Width counterpart of ApplyPaperHeight. The target is the width minus the left and right
        /// print margins, converted with the flag true, and every sheet's columns are scaled by one
        /// factor. fSumHeight holds the sum of column widths here.
        /// </summary>
        public void ApplyPaperWidth(float mmTableWidth)
        {
            /// 以mm为单位，将设置转换为Pixels
            /// 当指定纸张大小时，可能重设上下左右边距设置,这个宽度表示包含页面边距，但不包含页眉、页脚区域
            float fWidth = mmTableWidth;

            ///  转换成100分之一英寸
            float pixWidth = Function.MillimetersToPixels100(
                fWidth - m_Templet.SheetPrintInfo.PrintLeft - m_Templet.SheetPrintInfo.PrintRight, true);

            /// 修改Spread的打印宽度
            foreach (SheetView sheet in fpSpreadTemplet.Sheets)
            {
                /// 取得表格原来的打印宽度
                float fSumHeight = 0;
                for (int j = 0; j < sheet.ColumnCount; j++)
                    fSumHeight = fSumHeight + sheet.GetColumnWidth(j);

                /// 重设打印宽度
                float fk = pixWidth / fSumHeight;
                // Example: a target of 600 over columns 100, 100 and 100 gives a factor of 2, so
                // each column becomes 200. Rounding per column can leave the sum a little off the
                // target.
                for (int j = 0; j < sheet.ColumnCount; j++)
                    sheet.SetColumnWidth(j, Convert.ToInt32(fk * sheet.GetColumnWidth(j)));
            }
        }

        public void ClearGridLine()
        {
            // The tab strip is set to show only as needed before the sheets are changed.
            if (fpSpreadTemplet.TabStripPolicy != TabStripPolicy.AsNeeded)
            {
                fpSpreadTemplet.TabStripPolicy = TabStripPolicy.AsNeeded;
            }

            // One GridLine of type None is shared by both directions on every sheet.
            GridLine line = new GridLine(GridLineType.None);
            foreach (SheetView sheetView in fpSpreadTemplet.Sheets)
            {
                sheetView.VerticalGridLine = line;
                sheetView.HorizontalGridLine = line;
                // Each sheet is trimmed to the last column and row holding data or covered by a
                // span, whichever is further. Example: data ending at column 4 and a span reaching
                // column 6 give ColumnCount 7.
                sheetView.ColumnCount = Math.Max(sheetView.GetLastNonEmptyColumn(NonEmptyItemFlag.Span), sheetView.GetLastNonEmptyColumn(NonEmptyItemFlag.Data)) + 1;
                sheetView.RowCount = Math.Max(sheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Span), sheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Data)) + 1;
            }
        }

        public void RefreshTools()
        {
            // Syncs the four ribbon check boxes with the active sheet only; the other sheets' grid
            // lines and headers are not inspected.
            rcbHGridline.Checked = fpSpreadTemplet.ActiveSheet.HorizontalGridLine.Type != GridLineType.None;
            rcbVGridline.Checked = fpSpreadTemplet.ActiveSheet.VerticalGridLine.Type != GridLineType.None;
            rcbRowHead.Checked = fpSpreadTemplet.ActiveSheet.RowHeader.Visible;
            rcbColHead.Checked = fpSpreadTemplet.ActiveSheet.ColumnHeader.Visible;
        }

        #region 单表操作
        private void rButtonDelRow_Click(object sender, EventArgs e)
        {
            if (fpSpreadTemplet.ActiveSheet == null)
                return;
            // Only trailing rows past the last data or span row are removed; rows in use are never
            // deleted, whichever row is selected.
            fpSpreadTemplet.ActiveSheet.RowCount = Math.Max(fpSpreadTemplet.ActiveSheet.GetLastNonEmptyRow(NonEmptyItemFlag.Span), fpSpreadTemplet.ActiveSheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data)) + 1;
        }

        private void rButtonDelCol_Click(object sender, EventArgs e)
        {/// 计算可能的最大行、列
            if (fpSpreadTemplet.ActiveSheet == null)
                return;
            // Column counterpart: count becomes one past the furthest column holding data or a
            // span, dropping only unused trailing columns.
            fpSpreadTemplet.ActiveSheet.ColumnCount = Math.Max(fpSpreadTemplet.ActiveSheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Span), fpSpreadTemplet.ActiveSheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Data)) + 1;
        }
        #endregion

        #region 模板排序
        private void rbDown_Click(object sender, EventArgs e)
        {
            // Reordering does nothing while tsbMSelectNode is checked, or when no node is
            // selected.
            if (tsbMSelectNode.CheckState == CheckState.Checked)
            {
                return;
            }
            else
            {
                if (tvTemplet.SelectedNode == null)
                    return;
                this.TableDown();
            }

        }

        private void rbUp_Click(object sender, EventArgs e)
        {
            // Same guards as moving down: no action while tsbMSelectNode is checked or when
            // nothing is selected.
            if (tsbMSelectNode.CheckState == CheckState.Checked)
            {
                return;
            }
            else
            {
                if (tvTemplet.SelectedNode == null)
                    return;
                this.TableUp();
            }
        }

        public void TableUp()
        {
            // Swaps the selected node with its previous sibling. AfterSelect is detached so
            // reselecting the moved node does not run tvTemplet_AfterSelect.
            if (tvTemplet.SelectedNode.PrevNode != null)
            {
                tvTemplet.AfterSelect -= new TreeViewEventHandler(tvTemplet_AfterSelect);
                TreeNode temp = tvTemplet.SelectedNode.PrevNode;

                // The sibling's index is read before removal. Example: with the selected node at 3
                // and its sibling at 2, removing 3 and inserting at 2 places it just before the
                // sibling.
                int index = temp.Index;

                TreeNode node1 = tvTemplet.SelectedNode;

                TreeNode parentNode = tvTemplet.SelectedNode.Parent;

                tvTemplet.SelectedNode.Remove();
                if (parentNode == null)
                    tvTemplet.Nodes.Insert(index, node1);
                else
                    parentNode.Nodes.Insert(index, node1);

                tvTemplet.SelectedNode = node1;

                TempletTable temp1 = temp.Tag as TempletTable;
                TempletTable temp2 = node1.Tag as TempletTable;

                // The sibling's SortID is saved before UpdateSortID overwrites it, then given to
                // the moved template, so the two values are exchanged.
                int sidTemp = temp1.SortID;

                temp1.UpdateSortID(temp2.SortID);

                temp2.UpdateSortID(sidTemp);

                tvTemplet.AfterSelect += new TreeViewEventHandler(tvTemplet_AfterSelect);
            }
        }


        public void TableDown()
        {
            // Mirror of TableUp that swaps the selected node with its next sibling, with
            // AfterSelect detached for the duration.
            if (tvTemplet.SelectedNode.NextNode != null)
            {
                tvTemplet.AfterSelect -= new TreeViewEventHandler(tvTemplet_AfterSelect);
                TreeNode temp = tvTemplet.SelectedNode.NextNode;

                // Read before removal. Example: selected at 2, next at 3; removing 2 shifts the
                // sibling to 2, and inserting at 3 lands the node just after it.
                int index = temp.Index;

                TreeNode node1 = tvTemplet.SelectedNode;

                TreeNode parentNode = tvTemplet.SelectedNode.Parent;

                tvTemplet.SelectedNode.Remove();
                if (parentNode == null)
                    tvTemplet.Nodes.Insert(index, node1);
                else
                    parentNode.Nodes.Insert(index, node1);

                tvTemplet.SelectedNode = node1;

                TempletTable temp1 = temp.Tag as TempletTable;
                TempletTable temp2 = node1.Tag as TempletTable;

                int sidTemp = temp1.SortID;

                temp1.UpdateSortID(temp2.SortID);

                temp2.UpdateSortID(sidTemp);

                tvTemplet.AfterSelect += new TreeViewEventHandler(tvTemplet_AfterSelect);
            }
        }

        public List<TreeNode> GetCheckedNode()
        {
            // The walk is depth-first from each root in order, so a checked parent is listed
            // before its checked children.
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in tvTemplet.Nodes)
            {

                FindCheckedNode(node, list);
            }
            return list;
        }

        public void FindCheckedNode(TreeNode node, List<TreeNode> listNode)
        {
            // Children are visited whether or not this node is checked, so a checked child under
            // an unchecked parent is still collected.
            if (node.Checked)
            {
                listNode.Add(node);
            }

            foreach (TreeNode child in node.Nodes)
            {
                FindCheckedNode(child, listNode);
            }
        }
        #endregion


        #region 基础图形操作

        private void rbInsertCode_Click(object sender, EventArgs e)
        {
            // The table number comes from the active sheet via the "GD-" prefix. Slashes become
            // underscores because the number is used as a file name, where "/" would act as a path
            // separator.
            string tableno = Function.GetTableNOCellText(fpSpreadTemplet.ActiveSheet, "GD-");
            tableno = tableno.Replace("/", "_");

            // The dialog instance in the input field is reused across clicks and recreated only
            // once disposed. The last chosen folder, kept in strPath, is offered the next time.
            if (input == null || input.IsDisposed)
            {
                input = new frmInsertSingleCode();
            }
            input.TableNO = tableno;
            if(strPath!=string.Empty)
                input.ImagePath = strPath;
            // Cancelling leaves the sheet, the template and the remembered folder unchanged.
            if (input.ShowDialog(this) != DialogResult.OK)
                return;


            tableno = input.TableNO;
            strPath = input.ImagePath;

            InputSingleCode2Cell(tableno, strPath);
        }


        /// <summary>
        /// 填入的条码
        /// </summary>
        /// <param name="TableNO"></param>
        /// <param name="ImagePath"></param>
        private void InputSingleCode2Cell(string TableNO,string ImagePath)
        {
            try
            {
                // The file is looked up as the table number inside the chosen folder, trying
                // ".jpeg" before ".jpg". Example: number "GD-1_2" in folder "codes" checks
                // codes/GD-1_2.jpeg and then codes/GD-1_2.jpg.
                string strFileName = Path.Combine(ImagePath, TableNO);

                /// 支持条码文件格式 jpg jpeg
                Image img = null;
                if (File.Exists(strFileName + ".jpeg"))
                {
                    img = Image.FromFile(strFileName + ".jpeg");
                }
                else if (File.Exists(strFileName + ".jpg"))
                {
                    img = Image.FromFile(strFileName + ".jpg");
                }
                if (img == null)
                {
                    MessageBox.Show(this, string.Format("没有找到条形码文件{0}.jpeg({1}.jpg)!", TableNO, TableNO), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The image goes into the active cell, left aligned, and its row takes the image
                // height. The column is briefly set to the image width and then restored, so only
                // the row height change remains.
                Cell cell = fpSpreadTemplet.ActiveSheet.ActiveCell;
                float oldColumnWidth = cell.Column.Width;
                cell.HorizontalAlignment = CellHorizontalAlignment.Left;
                cell.CellType = new ImageCellType();
                cell.Value = img;
                cell.Column.Width = img.Width;
                cell.Row.Height = img.Height;
                cell.Column.Width = oldColumnWidth;


                // The whole workbook is then saved into the selected template at once. The
                // temporary file is deleted whether or not the update succeeds.
                TempletTable table = tvTemplet.SelectedNode.Tag as TempletTable;
                string fileName = Function.GetTempFileName(TableObjectFileType.Excel, "");
                fpSpreadTemplet.Save(fileName, false);
                table.TableObject = Function.Compress(Function.File2ByteArray(fileName));
                table.TableObjectFileType = TableObjectFileType.Excel;

                bool bReturn = table.UpdateTableObject();
                File.Delete(fileName);
                if (!bReturn)
                {
                    MessageBox.Show(this, "模板保存失败，请稍候再试.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {
                // Any exception, including one from the save above, is written to the
                // console and shown to the user.
                Console.Write(err.Message);
                MessageBox.Show(this, err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Resets the cursor on every path, including the early return when no image file
                // is found.
                Function.SetCursor(this, Cursors.Default);
            }


        }

        private void rbAllBorder_Click(object sender, EventArgs e)
        {
            ExternalDialogs.BorderEditor(fpSpreadTemplet);
        }

        private void rbSave_Click(object sender, EventArgs e)
        {
            // The temporary file name is requested for the Excel type, matching the
            // TableObjectFileType recorded below.
            string fileName = Function.GetTempFileName(ZenviLio.Pritatra.Common.TableObjectFileType.Excel, "");

            TempletTable table = tvTemplet.SelectedNode.Tag as TempletTable;
            // 保存时，默认的子表的值可能未改变，先切换到第一个子表
            if (fpSpreadTemplet.ActiveSheetIndex != 0)
            {
                fpSpreadTemplet.ActiveSheetIndex = 0;
            }

            // If the control cannot save the file, the template is left untouched and no message
            // is shown.
            if (fpSpreadTemplet.Save(fileName, false))
            {
                byte[] bytes = Function.File2ByteArray(fileName);
                table.TableObject = Function.Compress(bytes);
                table.TableObjectFileType = TableObjectFileType.Excel;
                // TableObject holds the compressed bytes, while Stream keeps an uncompressed copy
                // rewound to position 0 so it can be read from the start.
                table.Stream = new MemoryStream(bytes);
                table.Stream.Position = 0;

                if (table.UpdateTableObject())
                {
                    tvTemplet.SelectedNode.Tag = table;
                    try
                    {
                        // The temporary file is removed only after a successful update, and any
                        // error while deleting it is ignored.
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show(this, "模板保存失败，请稍候再试.", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            // The solid black focus border of width 2 is applied after every save attempt, whether
            // it succeeded or not.
            fpSpreadTemplet.FocusRenderer = new EditingFocusIndicatorRenderer(new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(Color.Black, 2, System.Drawing.Drawing2D.DashStyle.Solid)));
        }

        private void rbInsertImage_Click(object sender, EventArgs e)
        {
            Function.InsertImage(fpSpreadTemplet, SystemSet.SaveAsETCDefaultPath,true);
        }

        #endregion

        #region 事件


        private void rcbRowHead_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Affects only the active sheet's row header, unlike the grid line handlers, which
            // change every sheet.
            fpSpreadTemplet.ActiveSheet.RowHeader.Visible = rcbRowHead.Checked;
        }

        private void rcbColHead_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            fpSpreadTemplet.ActiveSheet.ColumnHeader.Visible = rcbColHead.Checked;
        }

        private void rcbVGridline_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Checked gives flat vertical lines on every sheet, and unchecked removes them; one
            // GridLine instance is shared.
            GridLine line = new GridLine((sender as RibbonCheckBox).Checked ? GridLineType.Flat : GridLineType.None);
            foreach (SheetView sheetView in fpSpreadTemplet.Sheets)
            {
                sheetView.VerticalGridLine = line;
            }
        }

        private void rcbHGridline_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Horizontal counterpart: the same one GridLine instance, flat or none, is applied to
            // every sheet.
            GridLine line = new GridLine((sender as RibbonCheckBox).Checked ? GridLineType.Flat : GridLineType.None);
            foreach (SheetView sheetView in fpSpreadTemplet.Sheets)
            {
                sheetView.HorizontalGridLine = line;
            }
        }

        private void rbAlignLeft_Click(object sender, EventArgs e)
        {
            // If the button is already checked when clicked, alignment reverts to General;
            // otherwise it becomes Left. The button is toggled after the change and the other two
            // horizontal buttons are cleared, so at most one stays checked.
            object value = ((RibbonButton)sender).Checked ? CellHorizontalAlignment.General : CellHorizontalAlignment.Left;

            foreach (CellRange range in this.GetSpreadSelections())
            {
                // Each range passes through the UndoManager as a property change so it can be
                // undone. The Cells range end is inclusive, hence RowCount - 1 and ColumnCount -
                // 1. Example: row 2 with 3 rows ends at row 4.
                fpSpreadTemplet.UndoManager.PerformUndoAction(new ZenviLio.FpSpreadExt.PropertyChangeUndoAction(fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column, range.Row + range.RowCount - 1, range.Column + range.ColumnCount - 1], "HorizontalAlignment", value));
            }
            rbAlignLeft.Checked = !rbAlignLeft.Checked;
            rbAlignCenter.Checked = false;
            rbAlignRight.Checked = false;
        }

        private void rbAlignCenter_Click(object sender, EventArgs e)
        {
            // Same toggle as left: an already checked button reverts to General; otherwise Center
            // is applied undoably to every selected range.
            object value = ((RibbonButton)sender).Checked ? CellHorizontalAlignment.General : CellHorizontalAlignment.Center;

            foreach (CellRange range in this.GetSpreadSelections())
            {
                fpSpreadTemplet.UndoManager.PerformUndoAction(new ZenviLio.FpSpreadExt.PropertyChangeUndoAction(fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column, range.Row + range.RowCount - 1, range.Column + range.ColumnCount - 1], "HorizontalAlignment", value));
            }
            rbAlignCenter.Checked = !rbAlignCenter.Checked;
            rbAlignLeft.Checked = false;
            rbAlignRight.Checked = false;
        }

        private void rbAlignRight_Click(object sender, EventArgs e)
        {
            // Right uses the same toggle, reverting to General when already checked, and clears
            // the left and center buttons afterwards.
            object value = ((RibbonButton)sender).Checked ? CellHorizontalAlignment.General : CellHorizontalAlignment.Right;

            foreach (CellRange range in this.GetSpreadSelections())
            {
                fpSpreadTemplet.UndoManager.PerformUndoAction(new ZenviLio.FpSpreadExt.PropertyChangeUndoAction(fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column, range.Row + range.RowCount - 1, range.Column + range.ColumnCount - 1], "HorizontalAlignment", value));
            }
            rbAlignRight.Checked = !rbAlignRight.Checked;
            rbAlignCenter.Checked = false;
            rbAlignLeft.Checked = false;
        }

        private void rbAlignTop_Click(object sender, EventArgs e)
        {
            // The vertical counterpart applies Top, or General when already checked, undoably to
            // each range, then clears the bottom and middle buttons.
            object value = ((RibbonButton)sender).Checked ? CellVerticalAlignment.General : CellVerticalAlignment.Top;

            foreach (CellRange range in this.GetSpreadSelections())
            {
                fpSpreadTemplet.UndoManager.PerformUndoAction(new ZenviLio.FpSpreadExt.PropertyChangeUndoAction(fpSpreadTemplet.ActiveSheet.Cells[range.Row, range.Column, range.Row + range.RowCount - 1, range.Column + range.ColumnCount - 1], "VerticalAlignment", value));
            }
            rbAlignTop.Checked = !rbAlignTop.Checked;
            rbAlignBottom.Checked = false;
            rbAlignMiddle.Checked = false;
        }
        #endregion
    }
}
