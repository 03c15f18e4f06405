/*
 * Paints the two-label layout: one diagonal runs from the top-left to the bottom-right corner,
 * with the first label in the upper-right triangle and the second in the lower-left one.
 */
using System;
using System.Drawing;
using FarPoint.Win.Spread;

namespace ZenviLio.FpSpreadExt
{
    public class SubDiagonalCellType_2Region : SubDiagonalCellTypeBase
    {
        public override void InnerPaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected,
            bool isLocked, float zoomFactor, Pen LinePen)
        {
            g.DrawLine(LinePen, r.X, r.Y,
                r.X + r.Width, r.Y + r.Height);

            //12区域
            var size = m_TextList[0].GetSizeF(g, appearance);
            // The box starts one label width left of the centre. With r = (0,0,100,40), zero
            // padding and a 30×12 label, x1 = 50 - 30 = 20 and the box is (20,0,80,12), so Far
            // alignment pushes the text to the right edge.
            var x1 = r.X + r.Width / 2 - size.Width - appearance.CellPadding.Left;
            float y1 = r.Y + appearance.CellPadding.Top;
            var RectF = new RectangleF(x1, y1, r.Right - x1 - appearance.CellPadding.Left, size.Height);
            m_TextList[0].DrawString(g, RectF, appearance);
            //21区域
            size = m_TextList[1].GetSizeF(g, appearance);
            y1 = r.Y + r.Height - size.Height - appearance.CellPadding.Bottom;
            x1 = r.X + appearance.CellPadding.Left;
            // The box is at least half the cell wide, or as wide as the label if that is wider.
            float w = size.Width > r.Width / 2 ? size.Width : r.Width / 2;
            RectF = new RectangleF(x1, y1, w, size.Height);
            m_TextList[1].DrawString(g, RectF, appearance);

        }

        protected override void ValidateData(int count)
        {
            if (count != 2)
                throw new Exception("must SetText twice");
        }

        public override DiagonalSubCellType DiagonalSubCellType
        {
            get { return DiagonalSubCellType.e2Region; }
        }
    }
}
