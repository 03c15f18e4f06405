// SKELETON — to be written
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ZenviLio.Pritatra.Business
{
    public class frmFindTemplet : BForm
    {
        public frmFindTemplet(bool canCreate) { }
        public List<TreeNode> TableTreeNodes { get; set; }
        public bool IsDataPigeonhole { get; set; }
        public event EventHandler<NewTableEventArgs> CreateTable;
        public event EventHandler<NewTableEventArgs> PositionTable;
    }
}
