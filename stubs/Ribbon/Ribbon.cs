// 替代品：开源 WinForms Ribbon 控件库（程序集 System.Windows.Forms.Ribbon）的 Ribbon 控件。
// 纯托管实现：上方一行是圆钮和标签页，下方画当前标签页的面板和项；不用 Win32 钩子，Mono 下可用。
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Draws and runs the whole ribbon in managed code: a top row holds the orb and the tab
    /// headers, and the area below holds the panels and items of the active tab. Changes to tabs,
    /// font, size or element properties call UpdateLayout, which only marks the layout dirty and
    /// invalidates. OnPaint and OnMouseDown run DoLayout first when it is dirty; DoLayout sets
    /// Owner on every tab, panel and nested item but places only the active tab's panels. A mouse
    /// down on the orb lists the recent items, on a tab makes that tab active, and on an item marks
    /// the item Pressed. The mouse up calls the item's DoClick only if the pointer is still over
    /// that same item. Hovering restarts a 600 ms timer, after which the item's ToolTip is shown.
    /// ShowDropDown rebuilds one shared context menu for each drop-down, and EditText lays a
    /// temporary borderless TextBox over an up-down box.
    /// </summary>
    public class Ribbon : Control
    {
        internal const int TabHeight = 24;
        internal const int SmallHeight = 22;
        internal const int LargeHeight = 3 * SmallHeight;
        private const int CaptionHeight = 17;

        private readonly ToolTip m_ToolTip = new ToolTip();
        private readonly Timer m_TipTimer = new Timer { Interval = 600 };
        private readonly ContextMenuStrip m_Menu = new ContextMenuStrip();
        private RibbonTab m_ActiveTab;
        private RibbonItem m_Hover;
        private RibbonItem m_Down;
        private Rectangle m_OrbBounds;
        private bool m_LayoutDirty = true;

        public Ribbon()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Tabs = new RibbonCollection<RibbonTab>(TabsChanged);
            OrbDropDown = new RibbonOrbDropDown();
            m_TipTimer.Tick += (s, e) =>
            {
                m_TipTimer.Stop();
                if (m_Hover != null && !string.IsNullOrEmpty(m_Hover.ToolTip))
                {
                    m_ToolTip.Show(m_Hover.ToolTip, this, m_Hover.Bounds.Left, m_Hover.Bounds.Bottom + 2, 5000);
                }
            };
        }

        public RibbonCollection<RibbonTab> Tabs { get; private set; }

        public RibbonOrbDropDown OrbDropDown { get; private set; }

        public RibbonTab ActiveTab
        {
            get { return m_ActiveTab; }
            set { m_ActiveTab = value; m_Hover = null; TabsChanged(); }
        }

        protected override Size DefaultSize
        {
            get { return new Size(600, 120); }
        }

        // 当前标签页不在 Tabs 中（被移除或尚未设置）时，改为第一个标签页
        private void TabsChanged()
        {
            if (!Tabs.Contains(m_ActiveTab))
            {
                m_ActiveTab = Tabs.Count > 0 ? Tabs[0] : null;
            }
            UpdateLayout();
        }

        internal void UpdateLayout()
        {
            m_LayoutDirty = true;
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        #region 排版
        private void DoLayout()
        {
            m_LayoutDirty = false;
            m_OrbBounds = new Rectangle(4, 2, 44, TabHeight - 3);
            RibbonTab active = ActiveTab;
            int x = m_OrbBounds.Right + 6;
            foreach (RibbonTab tab in Tabs)
            {
                tab.Owner = this;
                int w = TextWidth(tab.Text) + 16;
                tab.Bounds = new Rectangle(x, 2, w, TabHeight - 2);
                x += w + 2;
                int left = 2;
                foreach (RibbonPanel panel in tab.Panels)
                {
                    panel.Owner = this;
                    Adopt(panel.Items);
                    if (tab == active)
                    {
                        left = LayoutPanel(panel, left);
                    }
                }
            }
        }

        private void Adopt(IEnumerable<RibbonItem> items)
        {
            foreach (RibbonItem item in items)
            {
                item.Owner = this;
                Adopt(item.Children);
            }
        }

        // 大项占满高度，小项每列三个；返回面板右边界
        private int LayoutPanel(RibbonPanel panel, int left)
        {
            int top = TabHeight + 4, x = left + 4, row = 0, colWidth = 0;
            foreach (RibbonItem item in panel.Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                item.Large = item.WantsLarge;
                int w = item.Measure(this);
                if (item.Large)
                {
                    if (row > 0)
                    {
                        x += colWidth + 2;
                        row = colWidth = 0;
                    }
                    item.SetBounds(new Rectangle(x, top, w, LargeHeight), this);
                    x += w + 2;
                    continue;
                }
                item.SetBounds(new Rectangle(x, top + row * SmallHeight, w, SmallHeight), this);
                colWidth = Math.Max(colWidth, w);
                if (++row == 3)
                {
                    x += colWidth + 2;
                    row = colWidth = 0;
                }
            }
            x += row > 0 ? colWidth + 2 : 0;
            int width = Math.Max(x - left + 2, TextWidth(panel.Text) + 12);
            panel.Bounds = new Rectangle(left, TabHeight + 1, width, Height - TabHeight - 3);
            return left + width;
        }

        internal int TextWidth(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, Font, Size.Empty, TextFormatFlags.NoPrefix).Width;
        }
        #endregion

        #region 绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_LayoutDirty)
            {
                DoLayout();
            }
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            Rectangle area = new Rectangle(0, TabHeight, Width - 1, Height - TabHeight - 1);
            g.FillRectangle(SystemBrushes.ControlLightLight, area);
            g.DrawRectangle(SystemPens.ControlDark, area);

            g.FillEllipse(SystemBrushes.Highlight, m_OrbBounds);
            TextRenderer.DrawText(g, "文件", Font, m_OrbBounds, SystemColors.HighlightText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            RibbonTab active = ActiveTab;
            foreach (RibbonTab tab in Tabs)
            {
                Rectangle b = tab.Bounds;
                if (tab == active)
                {
                    g.FillRectangle(SystemBrushes.ControlLightLight, b.X, b.Y, b.Width, b.Height + 1);
                    g.DrawLines(SystemPens.ControlDark, new[] { new Point(b.X, b.Bottom), new Point(b.X, b.Y), new Point(b.Right, b.Y), new Point(b.Right, b.Bottom) });
                }
                TextRenderer.DrawText(g, tab.Text, Font, b, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            if (active == null)
            {
                return;
            }
            foreach (RibbonPanel panel in active.Panels)
            {
                Rectangle b = panel.Bounds;
                TextRenderer.DrawText(g, panel.Text, Font, new Rectangle(b.X, b.Bottom - CaptionHeight, b.Width, CaptionHeight), SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                g.DrawLine(SystemPens.ControlDark, b.Right - 1, b.Y + 4, b.Right - 1, b.Bottom - 4);
                foreach (RibbonItem item in panel.Items)
                {
                    if (item.Visible)
                    {
                        item.Paint(g, this);
                    }
                }
            }
        }

        // 悬停时浅色底，按下或（showChecked 时）选中时深色底
        internal void PaintBack(Graphics g, RibbonItem item, Rectangle rc, bool showChecked)
        {
            bool down = item.Pressed || (showChecked && item.Checked);
            if (!down && item != m_Hover)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(down ? 110 : 40, SystemColors.Highlight)))
            {
                g.FillRectangle(brush, rc);
            }
            g.DrawRectangle(SystemPens.Highlight, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
        }

        internal void PaintText(Graphics g, string text, Rectangle rc, bool enabled, TextFormatFlags flags)
        {
            TextRenderer.DrawText(g, text, Font, rc, enabled ? ForeColor : SystemColors.GrayText, flags | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        internal static void PaintImage(Graphics g, Image image, Rectangle rc, bool enabled)
        {
            if (image == null)
            {
                return;
            }
            if (enabled)
            {
                g.DrawImage(image, rc);
                return;
            }
            using (Bitmap bitmap = new Bitmap(image, rc.Size))
            {
                ControlPaint.DrawImageDisabled(g, bitmap, rc.X, rc.Y, SystemColors.ControlLightLight);
            }
        }

        // 以 (cx, cy) 为中心的小三角
        internal static void PaintArrow(Graphics g, int cx, int cy, bool up)
        {
            int d = up ? -2 : 2;
            g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 4, cy - d), new Point(cx + 4, cy - d), new Point(cx, cy + d) });
        }
        #endregion

        #region 鼠标
        private RibbonItem HitTest(Point p)
        {
            RibbonTab tab = ActiveTab;
            if (tab == null)
            {
                return null;
            }
            foreach (RibbonPanel panel in tab.Panels)
            {
                foreach (RibbonItem item in panel.Items)
                {
                    if (!item.Visible || !item.Bounds.Contains(p))
                    {
                        continue;
                    }
                    RibbonItemGroup group = item as RibbonItemGroup;
                    if (group != null)
                    {
                        foreach (RibbonItem sub in group.Items)
                        {
                            if (sub.Visible && sub.Selectable && sub.Bounds.Contains(p))
                            {
                                return sub;
                            }
                        }
                    }
                    return item.Selectable ? item : null;
                }
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            RibbonItem hit = HitTest(e.Location);
            if (hit != m_Hover)
            {
                SetHover(hit);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHover(null);
        }

        // 悬停项变化时重画，并在停留片刻后显示其 ToolTip
        private void SetHover(RibbonItem item)
        {
            m_Hover = item;
            m_ToolTip.Hide(this);
            m_TipTimer.Stop();
            if (item != null)
            {
                m_TipTimer.Start();
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (m_LayoutDirty)
            {
                DoLayout();
            }
            if (m_OrbBounds.Contains(e.Location))
            {
                ShowDropDown(new Point(m_OrbBounds.Left, m_OrbBounds.Bottom), OrbDropDown.RecentItems, item => item.RaiseClick());
                return;
            }
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Bounds.Contains(e.Location))
                {
                    ActiveTab = tab;
                    return;
                }
            }
            m_Down = HitTest(e.Location);
            if (m_Down != null)
            {
                m_TipTimer.Stop();
                m_ToolTip.Hide(this);
                m_Down.Pressed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RibbonItem item = m_Down;
            m_Down = null;
            if (item == null)
            {
                return;
            }
            item.Pressed = false;
            Invalidate();
            if (HitTest(e.Location) == item)
            {
                item.DoClick(this, e.Location);
            }
        }
        #endregion

        // 在 at（相对于 Ribbon）处弹出列出 items 的菜单，选中时调用 picked
        internal void ShowDropDown<T>(Point at, IEnumerable<T> items, Action<T> picked) where T : RibbonItem
        {
            while (m_Menu.Items.Count > 0)
            {
                m_Menu.Items[0].Dispose();
            }
            foreach (T item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                T it = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text, item.SmallImage ?? item.Image, (s, e) => picked(it));
                menuItem.Enabled = item.Enabled;
                menuItem.Checked = item.Checked;
                menuItem.ToolTipText = item.ToolTip;
                m_Menu.Items.Add(menuItem);
            }
            if (m_Menu.Items.Count == 0)
            {
                m_Menu.Items.Add(new ToolStripMenuItem("（无）") { Enabled = false });
            }
            m_Menu.Show(this, at);
        }

        // 就地编辑数值框：回车或失去焦点时写回，Esc 放弃
        internal void EditText(RibbonUpDown item, Rectangle rc)
        {
            TextBox box = new TextBox { BorderStyle = BorderStyle.None, Bounds = rc, Font = Font, Text = item.TextBoxText };
            bool done = false;
            Action<bool> finish = commit =>
            {
                if (done)
                {
                    return;
                }
                done = true;
                if (commit)
                {
                    item.TextBoxText = box.Text;
                }
                BeginInvoke((MethodInvoker)(() => { Controls.Remove(box); box.Dispose(); }));
            };
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    finish(e.KeyCode == Keys.Enter);
                }
            };
            box.LostFocus += (s, e) => finish(true);
            Controls.Add(box);
            box.Focus();
            box.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_ToolTip.Dispose();
                m_TipTimer.Dispose();
                m_Menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
