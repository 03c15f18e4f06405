// 截图工具，全屏显示当前屏幕画面，用户拖出一个矩形，松开鼠标（或回车）即截取该部分，Esc 取消。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 截图：ShowDialog 返回 OK 时 Image 为选中区域的图片
    /// </summary>
    public class CaptureImageTool : Form
    {
        /// <summary>
        /// Snapshot of the whole virtual screen, taken once in the constructor. Painting and
        /// cropping both read from it, so the form shows a frozen picture rather than live content.
        /// </summary>
        private Bitmap m_Screen;
        private Point m_Start;
        /// <summary>
        /// Selection in client coordinates, which equal snapshot pixels because the borderless form
        /// covers exactly the virtual screen rectangle; Empty means nothing is chosen yet.
        /// </summary>
        private Rectangle m_Selection = Rectangle.Empty;
        private bool m_Dragging;

        public CaptureImageTool()
        {
            // 先截下整个屏幕，再以无边框全屏窗口显示它
            Rectangle bounds = SystemInformation.VirtualScreen;
            this.m_Screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(this.m_Screen))
            {
                // Copies from the virtual screen origin, which is negative when a monitor lies
                // left of or above the primary one, into bitmap pixel (0,0), so the bitmap and the
                // form share one origin.
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = bounds;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Cursor = Cursors.Cross;
            this.Text = "截图";
        }

        public Image Image { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawImage(this.m_Screen, 0, 0);
            // 选区以外调暗，选区保持原样并加红框
            using (SolidBrush shade = new SolidBrush(Color.FromArgb(100, Color.Black)))
            {
                // The dark layer covers everything; the selected part is then redrawn undimmed
                // from the snapshot on top of it.
                g.FillRectangle(shade, this.ClientRectangle);
            }
            if (this.m_Selection.Width > 0 && this.m_Selection.Height > 0)
            {
                g.DrawImage(this.m_Screen, this.m_Selection, this.m_Selection, GraphicsUnit.Pixel);
                // Width and height are reduced by one because DrawRectangle covers one pixel more
                // than the size given, which keeps the red border inside the captured area.
                g.DrawRectangle(Pens.Red, this.m_Selection.X, this.m_Selection.Y, this.m_Selection.Width - 1, this.m_Selection.Height - 1);
                // The size label sits 16 pixels above the box and is clamped to 0 when the box
                // touches the top edge.
                g.DrawString(string.Format("{0} × {1}", this.m_Selection.Width, this.m_Selection.Height), this.Font, Brushes.White, this.m_Selection.X, Math.Max(0, this.m_Selection.Y - 16));
            }
            else
            {
                g.DrawString("拖动鼠标选择截图区域，Esc 取消", this.Font, Brushes.White, 10, 10);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            this.m_Dragging = true;
            this.m_Start = e.Location;
            this.m_Selection = Rectangle.Empty;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.m_Dragging) this.SelectTo(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this.m_Dragging) return;
            this.m_Dragging = false;
            this.SelectTo(e.Location);
            // A plain click or a one-pixel drag does not finish, so the dialog stays open for
            // another try.
            if (this.m_Selection.Width > 1 && this.m_Selection.Height > 1)
            {
                this.Finish();
            }
        }

        private void SelectTo(Point p)
        {
            // Min and Max normalize a drag in any direction. For example, a drag from (100,80) to
            // (40,120) gives left 40, top 80, right 100 and bottom 120, a 60×40 box. The box is
            // then clipped to the client area, so dragging past the edge never reads outside the
            // snapshot.
            this.m_Selection = Rectangle.Intersect(this.ClientRectangle, Rectangle.FromLTRB(Math.Min(this.m_Start.X, p.X), Math.Min(this.m_Start.Y, p.Y), Math.Max(this.m_Start.X, p.X), Math.Max(this.m_Start.Y, p.Y)));
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // 没有选区时截取整个屏幕
                if (this.m_Selection.Width <= 1 || this.m_Selection.Height <= 1) this.m_Selection = this.ClientRectangle;
                this.Finish();
            }
        }

        private void Finish()
        {
            // Clone copies the chosen pixels into a new bitmap, so Image stays usable after
            // Dispose releases m_Screen.
            this.Image = this.m_Screen.Clone(this.m_Selection, this.m_Screen.PixelFormat);
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_Screen.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
