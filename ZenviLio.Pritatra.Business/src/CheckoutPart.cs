using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 检验批
    /// </summary>
   public class CheckoutPart
    {

       public void Start(TreeViewEventArgs e, ucExcelGrid excelGrid)
       {

           Checkout checkout = e.Node.Tag as Checkout;
           //初始化检验批表格
           IList<CellContent> addCellList = new List<CellContent>();
           if (checkout == null || checkout.TempletTableObject == null || checkout.TempletTableObject == DBNull.Value)
               return;
           string partName = e.Node.Text.Replace("\u3000验收表格", string.Empty);

           partName = Function.GetAfterFirstCharString(partName , " ");

           addCellList.Add(new CellContent() { CellText = partName, RowIndex = 1, ColumnIndex = (int)ExcelLocation.TableName });
           int listindex = 9;
           int child = 1;
           foreach (TreeNode node in e.Node.Nodes)
           {
               addCellList.Add(new CellContent() { RowIndex = listindex, ColumnIndex = 1, CellText = child.ToString() });
               addCellList.Add(new CellContent() { RowIndex = listindex, ColumnIndex = 2, CellText = Function.GetAfterFirstCharString(node.Text.Replace("\u3000验收表格", string.Empty), " ") });
               addCellList.Add(new CellContent() { RowIndex = listindex, ColumnIndex = 11, CellText = node.Nodes.Count.ToString() });
               listindex++;
               child++;
           }

           // The title is the name plus a fixed suffix. The node's sibling index is padded to
           // three digits, so 7 becomes "007".
           excelGrid.OpenStreamTableSaveAll2DB(null, checkout, addCellList, string.Format("{0}{1}", partName, "分部(系统)工程质量验收记录"), e.Node.Index.ToString("d3"));
       }
    }
}
