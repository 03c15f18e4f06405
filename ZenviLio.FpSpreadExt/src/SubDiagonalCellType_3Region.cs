/*
 * Paints the three-label layout: two lines fan out from the top-left corner, one to the middle of
 * the right edge and one to the middle of the bottom edge. The first label sits in the top-right
 * corner, the second is centred in the cell and the third sits in the bottom-left corner.
 */
using System;
using System.Drawing;
using FarPoint.Win.Spread;

namespace ZenviLio.FpSpreadExt
{
    public class SubDiagonalCellType_3Region : SubDiagonalCellTypeBase
    {
        public override void InnerPaintCell(Graphics g, Rectangle r, Appearance appearance, 
            object value, bool isSelected, bool isLocked, float zoomFactor, Pen LinePen)
        {
            g.DrawLine(LinePen, r.X, r.Y,
                r.X + r.Width, r.Y + r.Height/2);

            g.DrawLine(LinePen, r.X, r.Y,
            r.X + r.Width/2, r.Y + r.Height);

            SizeF size = m_TextList[0].GetSizeF(g, appearance);
            // Right-aligns the first label against the right padding so it stays above the first
            // line.
            float x1 = (float)r.Right - size.Width - appearance.CellPadding.Right;
            float y1 = r.Y + appearance.CellPadding.Top;
            var rr1 = new RectangleF(x1, y1, r.Right - x1 - appearance.CellPadding.Left,
                size.Height);
            m_TextList[0].DrawString(g, rr1, appearance);

            size = m_TextList[1].GetSizeF(g, appearance);
            x1 = r.X + appearance.CellPadding.Left;
            // Centres the label on the cell centre, shifted right by the left padding. With r =
            // (0,0,120,60), padding 5 and a 20×10 label, the box is (55,25,25,10).
            rr1 = new RectangleF(x1 + r.Width / 2 - size.Width /2, r.Y + r.Height / 2 - size.Height / 2,
                size.Width+ appearance.CellPadding.Left,
                size.Height);
            m_TextList[1].DrawString(g, rr1, appearance);

            size = m_TextList[2].GetSizeF(g, appearance);
            x1 = r.X + appearance.CellPadding.Bottom;
            y1 = r.Y + r.Height - size.Height - appearance.CellPadding.Left;
            rr1 = new RectangleF(x1, y1, size.Width
                + appearance.CellPadding.Left  , size.Height  );
            m_TextList[2].DrawString(g, rr1, appearance);
        }

        protected override void ValidateData(int count)
        {
            if (count != 3)
                throw new Exception("must SetText three times");
        }

        public override DiagonalSubCellType DiagonalSubCellType
        {
            get { return DiagonalSubCellType.e3Region; }
        }
    }
}
