/*
 * Represents one diagonal-cell label with its own horizontal alignment and format flags. It
 * measures and draws itself with the appearance's font and foreground colour.
 */
using System.Drawing;
using FarPoint.Win.Spread;

namespace ZenviLio.FpSpreadExt
{
    public class TextWrap
    {
        public string Text { get; set; }

        public StringFormatFlags StringFormatFlags { set; get; }

        public StringAlignment StringAlignment { set; get; }

        public void DrawString(Graphics g, RectangleF rr, Appearance appearance)
        {
            using (var brush = new SolidBrush(appearance.ForeColor))
            using (var sf = new StringFormat(this.StringFormatFlags)
            {
                Alignment = this.StringAlignment
            })
            {
                // Alignment sets only the horizontal placement, so the text starts at the top of
                // the box.
                g.DrawString(this.Text, appearance.Font, brush, rr, sf);
            }
        }

        public SizeF GetSizeF(Graphics g, Appearance appearance)
        {
            // Measured with no width limit, so the region painters size their boxes from the
            // text's natural extent.
            var size = g.MeasureString(this.Text, appearance.Font);
            return size;
        }
    }
}
