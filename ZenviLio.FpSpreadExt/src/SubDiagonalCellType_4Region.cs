/*
 * Paints the four-label layout: three lines fan out from the top-left corner to the middle of the
 * right edge, the bottom-right corner and the middle of the bottom edge. The labels go, in order,
 * to the top-right corner, the right edge just below its middle, the bottom edge from the centre
 * rightward, and the bottom-left corner. Each label gets a box measured from its own text and the
 * cell padding.
 */
using System;
using System.Drawing;
using FarPoint.Win.Spread;

namespace ZenviLio.FpSpreadExt
{
    public class SubDiagonalCellType_4Region : SubDiagonalCellTypeBase
    {
        public override void InnerPaintCell(Graphics g, Rectangle r, Appearance appearance, object value, 
            bool isSelected, bool isLocked, float zoomFactor, Pen LinePen)
        {
            g.DrawLine(LinePen, r.X, r.Y,
            r.X + r.Width, r.Y + r.Height / 2);
            g.DrawLine(LinePen, r.X, r.Y,
            r.X + r.Width, r.Y + r.Height);
            g.DrawLine(LinePen, r.X, r.Y,
            r.X + r.Width / 2, r.Y + r.Height);

            SizeF size = m_TextList[0].GetSizeF(g, appearance);
            float x1 = (float)r.Right - size.Width - appearance.CellPadding.Right;
            float y1 = r.Y + appearance.CellPadding.Top;
            var rr1 = new RectangleF(x1, y1, r.Right - x1 - appearance.CellPadding.Left,
                size.Height + appearance.CellPadding.Top);
            m_TextList[0].DrawString(g, rr1, appearance);

            size = m_TextList[1].GetSizeF(g, appearance);
            x1 = r.X + r.Width - size.Width - appearance.CellPadding.Right;
            // Drops the second label a third of its height below the middle of the right edge,
            // under the end of the first line. With r = (0,0,120,60), zero padding and a 30×12
            // label, x1 = 120 - 30 = 90 and y1 = 30 + 4 = 34.
            y1 = r.Y + r.Height / 2 + size.Height / 3 - appearance.CellPadding.Top;
            rr1 = new RectangleF(x1, y1, r.Right - x1 - appearance.CellPadding.Left,
                size.Height + appearance.CellPadding.Top);
            m_TextList[1].DrawString(g, rr1, appearance);

            size = m_TextList[2].GetSizeF(g, appearance);
            // The third label's box starts at the bottom edge's midpoint, where the third line
            // ends, and runs to the right edge.
            x1 = r.X + r.Width / 2 - appearance.CellPadding.Right;
            y1 = r.Y + r.Height - size.Height - appearance.CellPadding.Bottom;
            rr1 = new RectangleF(x1, y1, r.Right - x1 - appearance.CellPadding.Left,
                 size.Height + appearance.CellPadding.Bottom);
            m_TextList[2].DrawString(g, rr1, appearance);

            size = m_TextList[3].GetSizeF(g, appearance);
            // The box starts the left padding outside the cell's left edge and spans half the cell
            // width less that padding.
            x1 = r.X - appearance.CellPadding.Left;
            y1 = r.Y + r.Height - size.Height - appearance.CellPadding.Bottom;
            rr1 = new RectangleF(x1, y1, r.Width / 2 - appearance.CellPadding.Left,
                 size.Height + appearance.CellPadding.Bottom);
            m_TextList[3].DrawString(g, rr1, appearance);
        }

        protected override void ValidateData(int count)
        {
            if (count != 4)
                throw new Exception("must SetText four times");
        }

        public override DiagonalSubCellType DiagonalSubCellType
        {
            get { return ZenviLio.FpSpreadExt.DiagonalSubCellType.e4Region; }
        }
    }
}
