/*
 * Fills an item acceptance record from the batch tables filed under a checkout's template node.
 * Start loads each table stream into the form's grid, reads its table number and labelled values
 * from the first sheet, and adds them as one row of cells. The rows then go to the grid to be
 * opened and saved. Open wraps OpenXml, which finds the Spread element in an XML stream and
 * deserializes it into the given spread.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using JRControls;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
namespace ZenviLio.Pritatra.Business
{
    //分项工程质量验收记录
    public class CheckoutSubPartItem
    {
        public void Start(TreeNode CheckoutTreeNode, ucExcelGrid excelGrid, List<TreeNode> listTempletTreeNode, fpSpreadForm form)
        {
            // Returns without writing anything when the tag is not a Checkout or its template
            // table is null or a database null.
            Checkout checkout = CheckoutTreeNode.Tag as Checkout;
            if (checkout == null || checkout.TempletTableObject == null || checkout.TempletTableObject == DBNull.Value) return;

            IList<CellContent> cells = new List<CellContent>();
            string itemName = CheckoutTreeNode.Text.Replace("　验收表格", "");
            itemName = Function.GetAfterFirstCharString(itemName, " ");
            cells.Add(new CellContent { CellText = itemName, RowIndex = 1, ColumnIndex = 3 });
            // Batch rows start at row 10. They advance only for children that carry a
            // UserTableInfo, so a skipped child leaves no gap.
            int rowIndex = 10;
            string checkoutTempletID = checkout.CheckoutTempletTableID;
            // The template node is matched by Name against the checkout's template table ID. With
            // no match, no rows are added, but the record is still saved with the name alone.
            TreeNode inspectionBatchItemTreeNode = listTempletTreeNode.Find(tn => tn.Name == checkoutTempletID);
            TempletTable templetTable = inspectionBatchItemTreeNode == null ? null : inspectionBatchItemTreeNode.Tag as TempletTable;
            if (inspectionBatchItemTreeNode != null)
            {
                UserTableInfo info = null;
                foreach (TreeNode node in inspectionBatchItemTreeNode.Nodes)
                {
                    info = node.Tag as UserTableInfo;
                    if (info == null) continue;
                    // Rewinds a stream that an earlier read left further along, so the whole table
                    // is loaded.
                    if (info.Stream.Position != 0) info.Stream.Position = 0;
                    // XML streams load as spread XML, and anything else loads as an Excel
                    // workbook.
                    if (info.TableObjectFileType == TableObjectFileType.XML)
                    {
                        form.SpreadGrid.Open(info.Stream);
                    }
                    else
                    {
                        form.SpreadGrid.OpenExcel(info.Stream, ExcelOpenFlags.NoFlagsSet);
                    }

                    string no = string.Empty;
                    no = templetTable.TempletTableNO;
                    cells.Add(new CellContent { RowIndex = rowIndex, ColumnIndex = 1, CellText = Function.GetTableNONumber(form.SpreadGrid.Sheets[0],no) });
                    // Each value is found on the first sheet of the loaded table by the label text
                    // in the cells before it, and goes into column 3, 6, 13 or 17 of the current
                    // row.
                    cells.Add(new CellContent { RowIndex = rowIndex,
                        ColumnIndex = 3,
                        CellText = Function.GetCellTextByPrevCellText(form.SpreadGrid.Sheets[0], "检验批容量") });
                    cells.Add(new CellContent { RowIndex = rowIndex,
                        ColumnIndex = 6,
                        CellText = Function.GetCellTextByPrevCellText(form.SpreadGrid.Sheets[0], "检验批部位") });
                    cells.Add(new CellContent { RowIndex = rowIndex,
                        ColumnIndex = 13,
                        CellText = Function.GetCellTextByPrevCellText(form.SpreadGrid.Sheets[0], "施工单位", "检查结果") });
                    cells.Add(new CellContent { RowIndex = rowIndex,
                        ColumnIndex = 17,
                        CellText = Function.GetCellTextByPrevCellText(form.SpreadGrid.Sheets[0], "监理单位", "验收结论") });
                    rowIndex++;
                }
            }
            excelGrid.OpenStreamTableSaveAll2DB(null, checkout, cells, string.Format("{0}{1}", itemName, "分项工程质量验收记录"), CheckoutTreeNode.Index.ToString("d3"));
        }

        /// <summary>
        /// Returns false for a null stream, and otherwise returns the result of OpenXml. When the
        /// spread is sited on a design surface, the component change service is told it changed.
        /// </summary>
        public bool Open(FpSpread spread, Stream stream)
        {
            if (stream == null) return false;
            bool flag = OpenXml(spread, stream);
            if (spread.Site != null)
            {
                IComponentChangeService service = (IComponentChangeService)spread.Site.GetService(typeof(IComponentChangeService));
                if (service != null)
                {
                    service.OnComponentChanged(spread, null, null, null);
                }
            }
            return flag;
        }

        public bool OpenXml(FpSpread spread, Stream stream)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities it
            // references.
            document.XmlResolver = null;
            Cursor current = Cursor.Current;
            if (current != Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            try
            {
                document.Load(stream);
            }
            catch (Exception exception)
            {
                // Puts the prior cursor back before rethrowing the load error unchanged.
                Console.Write(exception.Message);
                Cursor.Current = current;
                throw;
            }
            XmlNode firstChild = document.FirstChild;
            // Scans the top-level nodes for the first one named Spread. A document without one
            // yields false.
            while ((firstChild != null) && !firstChild.Name.Equals("Spread"))
            {
                firstChild = firstChild.NextSibling;
            }
            if (firstChild == null)
            {
                return false;
            }
            bool flag = false;
            try
            {
                flag = ((FarPoint.Win.ISerializeSupport)spread).Deserialize(new XmlNodeReader(firstChild));
            }
            catch (Exception exception2)
            {
                // Unwraps TargetInvocationException layers so the caller gets the innermost cause,
                // restoring the cursor before rethrowing.
                while ((exception2 is TargetInvocationException) && (exception2.InnerException != null))
                {
                    exception2 = exception2.InnerException;
                }
                Cursor.Current = current;
                throw exception2;
            }
            Cursor.Current = current;
            return flag;
        }
    }
}
