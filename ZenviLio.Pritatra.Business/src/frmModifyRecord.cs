// 修改原始记录项窗口，编辑一条原始记录与国标表对应项的类型、名称、最小数量和实际数量。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 修改原始记录项：确定后 Dict 带回修改后的值
    /// </summary>
    public class frmModifyRecord : BForm
    {
        /// <summary>
        /// Boxes in the order type, name, minimum count, actual count; index i matches captions[i]
        /// and values[i], and btnOK_Click reads them back by the same index.
        /// </summary>
        private TextBox[] m_Boxes = new TextBox[4];

        public frmModifyRecord(DictOriginalRecord2GBTable dict)
        {
            // Edits are written onto this object; cancelling leaves its values as they were, since
            // only btnOK_Click assigns them.
            this.Dict = dict;
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(380, 206);
            string[] captions = { "项目类型：", "项目名称：", "最小数量：", "实际数量：" };
            string[] values = { dict.ItemType, dict.ItemName, dict.MinCount, dict.TrueCount };
            // Each row sits 30 px below the last: the third box (i = 2) is at y 74.
            for (int i = 0; i < captions.Length; i++)
            {
                this.panelCenter.Controls.Add(new Label { Location = new Point(12, 18 + i * 30), AutoSize = true, Text = captions[i] });
                this.m_Boxes[i] = new TextBox { Location = new Point(84, 14 + i * 30), Size = new Size(280, 21), Text = values[i] };
                this.panelCenter.Controls.Add(this.m_Boxes[i]);
            }
            this.btnCancel.Text = "取消";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "修改原始记录项";
            this.ShowButtons(false, false, false, true);
            this.ActiveControl = this.m_Boxes[0];
        }

        public DictOriginalRecord2GBTable Dict { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Dict.ItemType = this.m_Boxes[0].Text.Trim();
            this.Dict.ItemName = this.m_Boxes[1].Text.Trim();
            // Both counts stay text and are not checked to be numbers.
            this.Dict.MinCount = this.m_Boxes[2].Text.Trim();
            this.Dict.TrueCount = this.m_Boxes[3].Text.Trim();
            // 已保存过的项直接写回库中；尚未保存的项（Update 找不到行）由“保存”按钮一并插入
            this.Dict.Update();
            this.DialogResult = DialogResult.OK;
        }
    }
}
