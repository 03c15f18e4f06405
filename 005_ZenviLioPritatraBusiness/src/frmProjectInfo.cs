// SKELETON — to be written
using System.Collections.Generic;
using System.Windows.Forms;
namespace ZenviLio.Pritatra.Business
{
    public class frmProjectInfo : BForm
    {
        public frmProjectInfo(ZenviLio.Pritatra.Data.IDataBase db, EngineerInfo info, List<TreeNode> nodes, ZenviLio.Pritatra.Common.UserRightType right) { }
        public frmProjectInfo(ZenviLio.Pritatra.Common.UserRightType right) { }
        public ucDataEditor DataEditor { get; set; }
        public LocalSystemSet SystemSet { get; set; }
        public void MergeEngineerInfo(EngineerInfo source, EngineerInfo dest) { }
    }
}
