// 检验批容量窗口，分别输入大开挖基础、独立柱基和基槽三部分的数量。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 检验批容量：大开挖基础(㎡)、独立柱基(个)、基槽(m)，0 表示没有这一部分
    /// </summary>
    public class frmCheckoutVolume : BForm
    {
        /// <summary>
        /// One box per part, in the fixed order large excavation, isolated footing, trench; the
        /// three properties read and write by this index.
        /// </summary>
        private NumericUpDown[] m_Values = new NumericUpDown[3];

        public frmCheckoutVolume()
        {
            this.btnOK.Anchor = this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new Size(300, 176);
            string[] captions = { "大开挖基础：", "独立柱基：", "基槽：" };
            string[] units = { "㎡", "个", "m" };
            // Rows are 30 pixels apart, and each label sits 2 pixels lower than its box to line up
            // with the box's text.
            for (int i = 0; i < captions.Length; i++)
            {
                this.panelCenter.Controls.Add(new Label { Location = new Point(12, 18 + i * 30), Size = new Size(90, 16), Text = captions[i], TextAlign = ContentAlignment.MiddleRight });
                // The range is the default minimum 0 up to Maximum 99999999, with no decimal
                // places.
                this.m_Values[i] = new CountUpDown { Location = new Point(106, 16 + i * 30), Size = new Size(140, 21), Maximum = 99999999 };
                this.panelCenter.Controls.Add(this.m_Values[i]);
                this.panelCenter.Controls.Add(new Label { Location = new Point(252, 18 + i * 30), AutoSize = true, Text = units[i] });
            }
            this.btnCancel.Text = "取消";
            this.btnOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormText = this.Text = "检验批容量";
            this.ShowButtons(false, false, false, true);
            this.ActiveControl = this.m_Values[0];
        }

        public int DuyBase
        {
            get { return this.GetValue(0); }
            // Setting a value outside 0..99999999 makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            set { this.m_Values[0].Value = value; }
        }

        public int AloneBase
        {
            get { return this.GetValue(1); }
            set { this.m_Values[1].Value = value; }
        }

        public int BaseSlot
        {
            get { return this.GetValue(2); }
            set { this.m_Values[2].Value = value; }
        }

        // 按框中文字取值：回车确定时刚输入的文字可能还没提交到 Value
        private int GetValue(int i)
        {
            decimal value;
            // Text that parses wins, and the cast truncates it, so typed "12.7" gives 12. Text
            // that does not parse falls back to Value.
            return decimal.TryParse(this.m_Values[i].Text, out value) ? (int)value : (int)this.m_Values[i].Value;
        }
    }
}
