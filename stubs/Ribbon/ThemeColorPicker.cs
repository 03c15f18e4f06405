// 替代品：开源的 "Theme Color Picker" WinForms 控件（ThemeColorPicker、ThemeColorPickerWindow、ColorSelectedArg）。
// 只画一块 10×6 的主题色板（第一行主题色，下面五行是它的浅色和深色），点击颜色时发出 ColorSelected。
using System.Drawing;

namespace System.Windows.Forms
{
    public class ColorSelectedArg : EventArgs
    {
        public ColorSelectedArg(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public class ThemeColorPicker : Control
    {
        private const int CellSize = 18;
        private static readonly Color[] s_Theme =
        {
            Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189),
            Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70)
        };
        // 每行向白色（正数）或黑色（负数）混合的比例；很亮和很暗的颜色另用一组
        private static readonly float[] s_Normal = { 0.8f, 0.6f, 0.4f, -0.25f, -0.5f };
        private static readonly float[] s_Bright = { -0.05f, -0.15f, -0.25f, -0.35f, -0.5f };
        private static readonly float[] s_Dark = { 0.5f, 0.35f, 0.25f, 0.15f, 0.05f };
        private int m_Hover = -1;

        public event ThemeColorPickerWindow.colorSelected ColorSelected;

        public ThemeColorPicker()
        {
            DoubleBuffered = true;
            Size = new Size(10 * CellSize + 4, 6 * CellSize + 8);
        }

        private static Color ColorAt(int index)
        {
            Color c = s_Theme[index % 10];
            int row = index / 10;
            if (row == 0)
            {
                return c;
            }
            float b = c.GetBrightness();
            float t = (b > 0.9f ? s_Bright : b < 0.1f ? s_Dark : s_Normal)[row - 1];
            int target = t > 0 ? 255 : 0;
            float k = Math.Abs(t);
            return Color.FromArgb((int)(c.R + (target - c.R) * k), (int)(c.G + (target - c.G) * k), (int)(c.B + (target - c.B) * k));
        }

        // 主题色一行和下面的深浅色之间空 4 像素
        private static Rectangle CellRect(int index)
        {
            int row = index / 10;
            return new Rectangle(2 + index % 10 * CellSize, 2 + row * CellSize + (row > 0 ? 4 : 0), CellSize, CellSize);
        }

        private int IndexAt(Point p)
        {
            for (int i = 0; i < 60; i++)
            {
                if (CellRect(i).Contains(p))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < 60; i++)
            {
                Rectangle rc = CellRect(i);
                rc.Inflate(-2, -2);
                using (SolidBrush brush = new SolidBrush(ColorAt(i)))
                {
                    e.Graphics.FillRectangle(brush, rc);
                }
                e.Graphics.DrawRectangle(i == m_Hover ? SystemPens.Highlight : SystemPens.ControlDark, rc);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = IndexAt(e.Location);
            if (index != m_Hover)
            {
                m_Hover = index;
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = IndexAt(e.Location);
            if (index >= 0 && ColorSelected != null)
            {
                ColorSelected(this, new ColorSelectedArg(ColorAt(index)));
            }
        }
    }

    /// <summary>
    /// 在指定屏幕位置弹出的色板窗口；选中颜色和失去焦点后按构造时给的 Action 隐藏或关闭。
    /// 没有窗口管理器时 Mono 不发 Deactivate，所以也把点在本窗口以外的鼠标按下当作失去焦点。
    /// </summary>
    public class ThemeColorPickerWindow : Form, IMessageFilter
    {
        public enum Action
        {
            HideWindow,
            CloseWindow,
            DoNothing
        }

        public delegate void colorSelected(object sender, ColorSelectedArg e);

        private readonly Action m_AfterColorSelected;
        private readonly Action m_AfterLostFocus;

        public event colorSelected ColorSelected;

        public ThemeColorPickerWindow(Point startLocation, FormBorderStyle borderStyle, Action afterColorSelected, Action afterLostFocus)
        {
            m_AfterColorSelected = afterColorSelected;
            m_AfterLostFocus = afterLostFocus;
            ThemeColorPicker picker = new ThemeColorPicker();
            picker.ColorSelected += (s, e) =>
            {
                if (ColorSelected != null)
                {
                    ColorSelected(this, e);
                }
                Perform(m_AfterColorSelected);
            };
            Controls.Add(picker);
            Text = "颜色";
            FormBorderStyle = borderStyle;
            StartPosition = FormStartPosition.Manual;
            Location = startLocation;
            ClientSize = picker.Size;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.AddMessageFilter(this);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Perform(m_AfterLostFocus);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_NCLBUTTONDOWN = 0xA1;
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN)
            {
                Control target = Control.FromHandle(m.HWnd);
                if (target != this && !Contains(target))
                {
                    BeginInvoke((MethodInvoker)(() => Perform(m_AfterLostFocus)));
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        private void Perform(Action action)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (action == Action.HideWindow)
            {
                Hide();
            }
            else if (action == Action.CloseWindow)
            {
                Close();
            }
        }
    }
}
