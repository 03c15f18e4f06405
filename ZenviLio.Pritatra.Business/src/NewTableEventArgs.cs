/*
 * Event data describing a table to create. frmExample's new-table button fills Number, IsExample,
 * ExampleObject and TableText. Unlike NewExampleTableEventArgs, it carries no template node, and
 * it adds IsDataPigeonhole, which defaults to false.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 新建表格事件
    /// </summary>
    public class NewTableEventArgs : EventArgs
    {
        /// <summary>
        /// 表格名称
        /// </summary>
        public string TableText { get; set; }

        /// <summary>
        /// 模板激活的表格
        /// </summary>
        public SheetView ActiveSheet { get; set; }
        
        /// <summary>
        /// 新建表格的编号
        /// </summary>
        public string Number { get; set; }

        public List<TreeNode> TempletTreeNodeCollection { get; set; }

        public bool IsExample { get; set; } = false;

        public bool IsDataPigeonhole { get; set; } = false;

        /// <summary>
        /// 本地范例对象
        /// </summary>
        public LocalExample ExampleObject { get; set; }

    }
}
