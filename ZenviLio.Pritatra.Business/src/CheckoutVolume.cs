using FarPoint.Win.Spread;
using System.Diagnostics.CodeAnalysis;
using ZenviLio.Pritatra.Common;
using System.Windows.Forms;
using System;
using JRControls;
namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// Edits the batch capacity text, which has the form "大开挖基础:N㎡,独立柱基:N个,基槽:Nm".
    /// </summary>
    public class CheckoutVolume
    {
        public void Start(Form ParentForm, FpSpread spread)
        {
            frmCheckoutVolume frm = new frmCheckoutVolume();
            string caption = @"检验批容量";
            string content = Function.GetCellTextByPrevCellText(spread.Sheets, caption);
            if (content != string.Empty)
            {
                string[] contents = content.Split(',');
                if (contents != null)
                {
                    int i;
                    // Parts are matched by position, not by label; a part that fails to parse
                    // leaves 0 in the field.
                    int.TryParse(contents[0].Replace("大开挖基础:", "").Replace("㎡",""), out i);
                    frm.DuyBase = i;

                    // Only parts present are read, so a text with one part sets only the first
                    // field.
                    if (contents.Length > 1)
                    {
                        int.TryParse(contents[1].Replace("独立柱基:", "").Replace("个", ""), out i);
                        frm.AloneBase = i;
                    }

                    if (contents.Length > 2)
                    {
                        int.TryParse(contents[2].Replace("基槽:", "").Replace("m", ""), out i);
                        frm.BaseSlot = i;
                    }
                }
            }

            if (frm.ShowDialog(ParentForm) == DialogResult.OK)
            {
                string s = string.Empty;
                // Zero values are dropped, e.g. 120, 0, 35 gives "大开挖基础:120㎡,基槽:35m".
                if (frm.DuyBase != 0)
                {
                    s += string.Format("大开挖基础:{0}㎡,", frm.DuyBase);
                }

                if (frm.AloneBase != 0)
                {
                    s += string.Format("独立柱基:{0}个,", frm.AloneBase);
                }

                if (frm.BaseSlot != 0)
                {
                    s += string.Format("基槽:{0}m,", frm.BaseSlot);
                }
                // Removes the trailing comma left by the last appended part; if all are zero the
                // cell is set to an empty string.
                s = s.Trim(',');
                Function.SetCellTextByPrevCellText(spread.ActiveSheet, caption, s);
            }
        }
    }
}
