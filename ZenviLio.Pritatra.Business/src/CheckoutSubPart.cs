/*
 * Turns a tree node holding a Checkout into a sub-part acceptance record. Its name fills row 1,
 * column 2, and each child node adds one numbered row from row 9 on, with its name and, in column
 * 10, the child count of the template node whose Name matches. The collected cells then go to the
 * grid to be opened and saved.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ZenviLio.Pritatra.Common;
using JRControls;
using System;
using System.Windows.Forms;
namespace ZenviLio.Pritatra.Business
{
    public class CheckoutSubPart
    {
        public void Start(TreeViewEventArgs e, ucExcelGrid excelGrid, List<TreeNode> listTreeNode)
        {
            Checkout checkout = e.Node.Tag as Checkout;
            // Nothing is written when the tag is not a Checkout or its template table is null or a
            // database null.
            if (checkout == null || checkout.TempletTableObject == null || checkout.TempletTableObject == DBNull.Value) return;

            IList<CellContent> cells = new List<CellContent>();
            string itemName = e.Node.Text.Replace("　验收表格", "");
            itemName = Function.GetAfterFirstCharString(itemName, " ");
            cells.Add(new CellContent { CellText = itemName, RowIndex = 1, ColumnIndex = 2 });
            int rowIndex = 9;
            int index = 1;
            foreach (TreeNode node in e.Node.Nodes)
            {
                cells.Add(new CellContent { RowIndex = rowIndex, ColumnIndex = 1, CellText = index.ToString() });
                cells.Add(new CellContent { RowIndex = rowIndex, ColumnIndex = 2, CellText = Function.GetAfterFirstCharString(node.Text.Replace("　验收表格", ""), " ") });
                string checkoutTempletTableID = (node.Tag as Checkout).CheckoutTempletTableID;
                // When no template node matches, column 10 stays blank for that row.
                TreeNode inspectionBatchItemTreeNode = listTreeNode.Find(tn => tn.Name == checkoutTempletTableID);
                if (inspectionBatchItemTreeNode != null)
                {
                    cells.Add(new CellContent { RowIndex = rowIndex, ColumnIndex = 10, CellText = inspectionBatchItemTreeNode.Nodes.Count.ToString() });
                }
                rowIndex++;
                index++;
            }
            excelGrid.OpenStreamTableSaveAll2DB(null, checkout, cells, string.Format("{0}{1}", itemName, "子分部(系统、子系统)工程质量验收记录"), e.Node.Index.ToString("d3"));
        }
    }
}
