/*
 * Opens the table held by a clicked tree node in the given grid with the fixed label "检验批部位". It
 * does this only when the node's Tag is a UserTableInfo whose TableObject holds data.
 */
using System;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 打开检验批明细
    /// </summary>
    public class BlueCheckoutTable
    {

        public void OpenBlueCheckoutTable(System.Windows.Forms.TreeViewEventArgs e, ucExcelGrid excelGrid)
        {
        
            UserTableInfo info = e.Node.Tag as UserTableInfo;
            if (info == null || info.TableObject == null || info.TableObject == DBNull.Value)
            {
                return;
            }
            excelGrid.OpenCheckoutTableStream(info, "检验批部位");
        }
    }
}
