/*
 * Event data for applying an example to a table. frmExample fills Number, IsExample,
 * ExampleObject, TableText and TempletTreeNode, and leaves ActiveSheet and
 * TempletTreeNodeCollection unset.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    public class NewExampleTableEventArgs : EventArgs
    {
        public string TableText { get; set; }

        public SheetView ActiveSheet { get; set; }

        public string Number { get; set; }

        public List<TreeNode> TempletTreeNodeCollection { get; set; }

        public bool IsExample { get; set; } = false;
        public LocalExample ExampleObject { get; set; }

        public TreeNode TempletTreeNode { get; set; }
    }
}
