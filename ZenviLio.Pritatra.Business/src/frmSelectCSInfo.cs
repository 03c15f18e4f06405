/*
 * Modal picker that lists common-item entries in a single-column ListView and returns the chosen
 * entry's text through SelectedText. The entries come either from a content string passed in
 * directly or from the NodeContent of a row looked up by code in LocalCommonInfo or
 * LocalSystemInfo. Both paths fill the list through Function.BindListView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 常用项选择窗口
    /// </summary>
    public partial class frmSelectCSInfo : BForm
    {
        private ZenviLio.Pritatra.Data.IDataBase m_IDBLocalfile;// 数据库对象
        Infotype m_Infotype;// 常用项类别

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="Title">标题</param>
        /// <param name="Content">常用项内容，每项以回车符(\r\n)分隔</param>
        public frmSelectCSInfo(string Title, string Content)
            : base()
        {
            InitializeComponent();
            // Anchoring both buttons to the bottom right keeps them in the corner when the width
            // is changed to 400 below.
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ShowBoxControl = false;
            ShowBoxMax = false;
            ShowBoxMin = false;
            this.FormText = string.Format("选择 {0}", Title);

            ZenviLio.Pritatra.Common.Function.BindListView(Content, lvCSInfo);
            this.Width = 400;
            // The single column is made 10 pixels narrower than the form, 390, so entries use
            // almost the full width.
            lvCSInfo.Columns[0].Width = this.Width - 10;
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="infotype">常用项类别</param>
        /// <param name="IDBLocalfile">数据库对象</param>
        /// <param name="NodeCode">常用项代码</param>
        public frmSelectCSInfo(Infotype infotype, ZenviLio.Pritatra.Data.IDataBase IDBLocalfile, string NodeCode)
            : base()
        {
            InitializeComponent();
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.m_IDBLocalfile = IDBLocalfile;
            this.m_Infotype = infotype;
            ShowBoxControl = false;
            ShowBoxMax = false;
            ShowBoxMin = false;
            lvCSInfo.Items.Clear();

            // Single quotes in the code are doubled so the value stays inside the SQL string
            // literal. Any infotype other than OrgCommmonInfo reads LocalSystemInfo.
            string SqlText = string.Format("select NodeContent,NodeText from {0} where NodeCode='{1}'", m_Infotype == Infotype.OrgCommmonInfo ? "LocalCommonInfo" : "LocalSystemInfo", (NodeCode ?? string.Empty).Replace("'", "''"));
            DataTable dtCommoninfo = m_IDBLocalfile.Query(SqlText);
            // Only the first matching row is used, and at least one must exist. Its NodeContent
            // fills the list and its NodeText becomes the title.
            ZenviLio.Pritatra.Common.Function.BindListView(dtCommoninfo.Rows[0][0].ToString(), lvCSInfo);
            this.FormText = string.Format("选择 {0}", dtCommoninfo.Rows[0][1].ToString());
            this.Width = 400;
            lvCSInfo.Columns[0].Width = this.Width - 10;
        }

        /// <summary>
        /// 所选常用项内容
        /// </summary>
        public string SelectedText { get; set; }

        /// <summary>
        /// 确定按键Click事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open.
            if (lvCSInfo.SelectedItems == null || lvCSInfo.SelectedItems.Count == 0) return;
            SelectedText = lvCSInfo.SelectedItems[0].Text;
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭Click事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        // 双击确定
        private void lvCSInfo_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the OK handler, which ignores its arguments, so a double-click picks the item
            // the same way as OK.
            btnOK_Click(null, null);
        }
    }
}
