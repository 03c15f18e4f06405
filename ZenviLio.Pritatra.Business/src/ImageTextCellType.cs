/*
 * Cell type that paints an Image value at its natural size in the cell's top-left corner on a
 * white background, then writes the image's Tag text below it. A non-null value that is not an
 * Image gets only the white fill, and a null value falls back to ImageCellType painting.
 */
using System;
using System.Drawing;

namespace ZenviLio.Pritatra.Business
{
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    [Serializable]
    public class ImageTextCellType : ImageCellType
    {
        /// <summary>
        /// Reused for every paint, with its Image swapped to the current value each time.
        /// </summary>
        private Picture picture;
        public ImageTextCellType()
        {
            picture = new FarPoint.Win.Picture();
        }
        public override void PaintCell(System.Drawing.Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            if (value != null)
            {
                Image img = value as Image;
              string str = img != null && img.Tag != null ? img.Tag.ToString() : string.Empty;
                SolidBrush brush = new SolidBrush(Color.White);
                // Saves the graphics state and narrows the clip to the cell so the fill, image and
                // text stay inside it. The state is restored on both return paths.
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.IntersectClip(r);
                g.FillRectangle(brush, r);
                brush.Dispose();
                if (img != null)
                {
                    Rectangle drawRect = new Rectangle(new Point(r.X, r.Y), new Size(img.Width, img.Height));
                    // Equals Rectangle.Empty only when the cell starts at 0,0 and the image is 0
                    // by 0.
                    if (drawRect == Rectangle.Empty)
                    {
                        g.Restore(state);
                        return;
                    }
                    picture.Image = img;
                    picture.Paint(g, drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                    SizeF dr=  g.MeasureString(str, appearance.Font);
                    // The Tag text starts at the cell's left edge, 5 pixels below the image.
                    g.DrawString(str, appearance.Font, new SolidBrush(Color.Black), new PointF(r.X, r.Y + img.Size.Height+5));
                }
                g.Restore(state);
            }
            else
            {
                base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
            }
        }
    }
}
