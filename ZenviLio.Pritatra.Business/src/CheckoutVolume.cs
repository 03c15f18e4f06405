/*
 * Lets the user edit the batch capacity held next to its label in a spread. The current text is a
 * comma-separated list of labelled parts, and it is split into three numbers for the dialog. On
 * OK, the non-zero numbers are written back in the same labelled form, replacing the old text. For
 * example, 大开挖基础:120㎡,基槽:30m loads as 120, 0 and 30, and saving unchanged gives back the same
 * text.
 */
using FarPoint.Win.Spread;
using System.Diagnostics.CodeAnalysis;
using ZenviLio.Pritatra.Common;
using System.Windows.Forms;
using System;
using JRControls;
namespace ZenviLio.Pritatra.Business
{
    public class CheckoutVolume
    {
        public void Start(Form ParentForm, FpSpread spread)
        {
            frmCheckoutVolume frm = new frmCheckoutVolume();
            string caption = @"检验批容量";
            // An empty result skips parsing, so the dialog opens with whatever values it starts
            // with.
            string content = Function.GetCellTextByPrevCellText(spread.Sheets, caption);
            if (content != string.Empty)
            {
                // Zero parts are not stored, so each part is put in its slot by its label; a
                // missing part stands as its bare label, and a part that fails to parse leaves 0
                // in the field.
                string[] contents = Array.ConvertAll(new string[] { "大开挖基础:", "独立柱基:", "基槽:" },
                    label => Array.Find(content.Split(','), part => part.StartsWith(label)) ?? label);
                if (contents != null)
                {
                    int i;
                    // Only the label and unit are stripped, so a value such as 12.5 fails int
                    // parsing and shows as 0.
                    int.TryParse(contents[0].Replace("大开挖基础:", "").Replace("㎡",""), out i);
                    frm.DuyBase = i;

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
                // Removes the trailing comma. When every value is 0, an empty string is written to
                // the cell.
                s = s.Trim(',');
                Function.SetCellTextByPrevCellText(spread.ActiveSheet, caption, s);
            }
        }
    }
}
