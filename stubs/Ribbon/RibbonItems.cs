// 替代品：开源 WinForms Ribbon 控件库（程序集 System.Windows.Forms.Ribbon）中的标签、面板和各种项。
// 原库靠 Win32 钩子和 uxtheme 工作，Mono 下不能运行；这里只保留程序用到的成员，排版和绘制由 Ribbon 完成。
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Defines the tabs, panels and items that Ribbon lays out and paints. Each element reaches its
    /// Ribbon through Owner, which is set during layout. Setters that can change size call Changed
    /// to request a new layout, the other setters call Repaint to request a redraw, and both do
    /// nothing until an owner is set. RibbonCollection runs its callback after each insert,
    /// replace, remove, clear or AddRange, so a change to the contents of tabs, panels or items
    /// triggers a new layout; the orb's recent-item list gets an empty callback. Each item gives
    /// its width through Measure and draws itself within Bounds in Paint, and a group places its
    /// visible children in a row by their measured widths. DoClick raises Click. Buttons that have
    /// drop-down items and combo boxes open the Ribbon's shared menu instead, the check box toggles
    /// Checked, and the up-down box either edits its text in place or steps its number by one.
    /// </summary>
    public enum RibbonElementSizeMode
    {
        Compact,
        Medium,
        Large
    }

    public delegate void RibbonItemEventHandler(object sender, RibbonItemEventArgs e);

    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs(RibbonItem item)
        {
            Item = item;
        }

        public RibbonItem Item { get; private set; }
    }

    /// <summary>
    /// 标签、面板和项的集合；内容变化时让 Ribbon 重新排版。
    /// </summary>
    public class RibbonCollection<T> : Collection<T> where T : RibbonElement
    {
        private readonly Action m_Changed;

        internal RibbonCollection(Action changed)
        {
            m_Changed = changed;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Items.Add(item);
            }
            m_Changed();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            m_Changed();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            m_Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            m_Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_Changed();
        }
    }

    /// <summary>
    /// 标签、面板和项共同的部分。Owner 在 Ribbon 排版时设置，Bounds 相对于 Ribbon。
    /// </summary>
    public abstract class RibbonElement
    {
        private string m_Text = string.Empty;

        public Ribbon Owner { get; internal set; }

        public Rectangle Bounds { get; internal set; }

        public object Tag { get; set; }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; Changed(); }
        }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.UpdateLayout();
            }
        }

        internal void Repaint()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class RibbonTab : RibbonElement
    {
        public RibbonTab()
        {
            Panels = new RibbonCollection<RibbonPanel>(Changed);
        }

        public RibbonCollection<RibbonPanel> Panels { get; private set; }
    }

    public class RibbonPanel : RibbonElement
    {
        public RibbonPanel()
        {
            Items = new RibbonCollection<RibbonItem>(Changed);
        }

        public RibbonCollection<RibbonItem> Items { get; private set; }
    }

    public abstract class RibbonItem : RibbonElement
    {
        private static readonly RibbonItem[] s_NoChildren = new RibbonItem[0];
        private bool m_Enabled = true;
        private bool m_Visible = true;
        private bool m_Checked;
        private Image m_Image;
        private Image m_SmallImage;
        private RibbonElementSizeMode m_MaxSizeMode = RibbonElementSizeMode.Large;

        public event EventHandler Click;

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; Repaint(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; Changed(); }
        }

        public bool Checked
        {
            get { return m_Checked; }
            set { m_Checked = value; Repaint(); }
        }

        // 鼠标在该项上按下未松开时为 true
        public bool Pressed { get; internal set; }

        public string ToolTip { get; set; }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Changed(); }
        }

        public Image SmallImage
        {
            get { return m_SmallImage; }
            set { m_SmallImage = value; Changed(); }
        }

        public RibbonElementSizeMode MaxSizeMode
        {
            get { return m_MaxSizeMode; }
            set { m_MaxSizeMode = value; Changed(); }
        }

        public RibbonElementSizeMode MinSizeMode { get; set; }

        // 本次排版是否占满面板高度（大按钮、分隔线）；由 Ribbon 排版时设置
        internal bool Large { get; set; }

        internal virtual bool WantsLarge
        {
            get { return false; }
        }

        // 可以悬停、按下
        internal virtual bool Selectable
        {
            get { return m_Enabled; }
        }

        // 子项（组内的项、下拉项），用于设置 Owner
        internal virtual IEnumerable<RibbonItem> Children
        {
            get { return s_NoChildren; }
        }

        internal virtual void SetBounds(Rectangle rc, Ribbon r)
        {
            Bounds = rc;
        }

        internal abstract int Measure(Ribbon r);

        internal abstract void Paint(Graphics g, Ribbon r);

        // 鼠标在 p 处点击（按下和松开都在该项上）
        internal virtual void DoClick(Ribbon r, Point p)
        {
            RaiseClick();
        }

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    public class RibbonButton : RibbonItem
    {
        public RibbonButton()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(Changed);
        }

        public RibbonButton(string text) : this()
        {
            Text = text;
        }

        public event RibbonItemEventHandler DropDownItemClicked;

        public RibbonCollection<RibbonItem> DropDownItems { get; private set; }

        internal override bool WantsLarge
        {
            get { return MaxSizeMode == RibbonElementSizeMode.Large; }
        }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return DropDownItems; }
        }

        private bool CompactOnly
        {
            get { return MaxSizeMode == RibbonElementSizeMode.Compact && SmallImage != null; }
        }

        internal override int Measure(Ribbon r)
        {
            int arrow = DropDownItems.Count > 0 ? 10 : 0;
            if (Large)
            {
                return Math.Max(r.TextWidth(Text) + 10 + arrow, 42);
            }
            return CompactOnly ? 22 + arrow : (SmallImage != null ? 22 : 4) + r.TextWidth(Text) + 4 + arrow;
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            Rectangle b = Bounds;
            r.PaintBack(g, this, b, true);
            int arrow = DropDownItems.Count > 0 ? 10 : 0;
            if (Large)
            {
                Ribbon.PaintImage(g, Image ?? SmallImage, new Rectangle(b.X + (b.Width - 32) / 2, b.Y + 4, 32, 32), Enabled);
                r.PaintText(g, Text, new Rectangle(b.X, b.Y + 38, b.Width - arrow, 18), Enabled, TextFormatFlags.HorizontalCenter);
                if (arrow > 0)
                {
                    Ribbon.PaintArrow(g, b.Right - 8, b.Y + 47, false);
                }
                return;
            }
            int x = b.X + 3;
            if (SmallImage != null)
            {
                Ribbon.PaintImage(g, SmallImage, new Rectangle(x, b.Y + 3, 16, 16), Enabled);
                x += 19;
            }
            if (!CompactOnly)
            {
                r.PaintText(g, Text, new Rectangle(x, b.Y, b.Right - x - arrow, b.Height), Enabled, TextFormatFlags.VerticalCenter);
            }
            if (arrow > 0)
            {
                Ribbon.PaintArrow(g, b.Right - 7, b.Y + b.Height / 2, false);
            }
        }

        internal override void DoClick(Ribbon r, Point p)
        {
            // 有下拉项的按钮只弹出下拉菜单
            if (DropDownItems.Count == 0)
            {
                base.DoClick(r, p);
                return;
            }
            r.ShowDropDown(new Point(Bounds.Left, Bounds.Bottom), DropDownItems, item =>
            {
                item.RaiseClick();
                if (DropDownItemClicked != null)
                {
                    DropDownItemClicked(this, new RibbonItemEventArgs(item));
                }
            });
        }
    }

    /// <summary>
    /// 选颜色的按钮：在文字下方画出当前颜色。
    /// </summary>
    public class RibbonColorChooser : RibbonButton
    {
        private Color m_Color = Color.Transparent;

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; Repaint(); }
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            base.Paint(g, r);
            Rectangle b = Bounds;
            Rectangle swatch = Large ? new Rectangle(b.X + 6, b.Bottom - 9, b.Width - 12, 5)
                : new Rectangle(b.X + 3, b.Bottom - 5, b.Width - 6, 3);
            using (SolidBrush brush = new SolidBrush(m_Color))
            {
                g.FillRectangle(brush, swatch);
            }
            g.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }

    /// <summary>
    /// 应用程序菜单（圆钮）中“最近使用”列表的一项。
    /// </summary>
    public class RibbonOrbRecentItem : RibbonButton
    {
        public RibbonOrbRecentItem(string text) : base(text)
        {
        }
    }

    public class RibbonOrbDropDown
    {
        public RibbonOrbDropDown()
        {
            RecentItems = new RibbonCollection<RibbonOrbRecentItem>(() => { });
        }

        public RibbonCollection<RibbonOrbRecentItem> RecentItems { get; private set; }
    }

    /// <summary>
    /// 一行小项，四周画框。
    /// </summary>
    public class RibbonItemGroup : RibbonItem
    {
        public RibbonItemGroup()
        {
            Items = new RibbonCollection<RibbonItem>(Changed);
        }

        public RibbonCollection<RibbonItem> Items { get; private set; }

        internal override bool Selectable
        {
            get { return false; }
        }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return Items; }
        }

        internal override int Measure(Ribbon r)
        {
            int w = 2;
            foreach (RibbonItem item in Items)
            {
                if (item.Visible)
                {
                    item.Large = false;
                    w += item.Measure(r);
                }
            }
            return w;
        }

        internal override void SetBounds(Rectangle rc, Ribbon r)
        {
            base.SetBounds(rc, r);
            int x = rc.X + 1;
            foreach (RibbonItem item in Items)
            {
                if (item.Visible)
                {
                    int w = item.Measure(r);
                    item.SetBounds(new Rectangle(x, rc.Y, w, rc.Height), r);
                    x += w;
                }
            }
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            g.DrawRectangle(SystemPens.ControlDark, Bounds.X, Bounds.Y + 1, Bounds.Width - 1, Bounds.Height - 3);
            foreach (RibbonItem item in Items)
            {
                if (item.Visible)
                {
                    item.Paint(g, r);
                }
            }
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        internal override bool WantsLarge
        {
            get { return true; }
        }

        internal override bool Selectable
        {
            get { return false; }
        }

        internal override int Measure(Ribbon r)
        {
            return 7;
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            int x = Bounds.X + 3;
            g.DrawLine(SystemPens.ControlDark, x, Bounds.Top + 2, x, Bounds.Bottom - 2);
        }
    }

    public class RibbonLabel : RibbonItem
    {
        internal override bool Selectable
        {
            get { return false; }
        }

        internal override int Measure(Ribbon r)
        {
            return r.TextWidth(Text) + 6;
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            r.PaintText(g, Text, Bounds, Enabled, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }

    public class RibbonCheckBox : RibbonItem
    {
        public event EventHandler CheckBoxCheckChanged;

        internal override int Measure(Ribbon r)
        {
            return 20 + r.TextWidth(Text) + 4;
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            Rectangle b = Bounds;
            r.PaintBack(g, this, b, false);
            ButtonState state = ButtonState.Flat | (Checked ? ButtonState.Checked : 0) | (Enabled ? 0 : ButtonState.Inactive);
            ControlPaint.DrawCheckBox(g, b.X + 3, b.Y + (b.Height - 13) / 2, 13, 13, state);
            r.PaintText(g, Text, new Rectangle(b.X + 20, b.Y, b.Width - 20, b.Height), Enabled, TextFormatFlags.VerticalCenter);
        }

        internal override void DoClick(Ribbon r, Point p)
        {
            Checked = !Checked;
            base.DoClick(r, p);
            if (CheckBoxCheckChanged != null)
            {
                CheckBoxCheckChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 左边是说明文字，右边是一个编辑框（TextBoxText）；编辑框可以下拉或带上下箭头。
    /// </summary>
    public abstract class RibbonBoxItem : RibbonItem
    {
        private int m_BoxWidth;

        internal abstract int BoxWidth(Ribbon r);

        internal override int Measure(Ribbon r)
        {
            m_BoxWidth = BoxWidth(r);
            return (Text.Length > 0 ? r.TextWidth(Text) + 4 : 0) + m_BoxWidth + 4;
        }

        internal Rectangle BoxBounds
        {
            get { return new Rectangle(Bounds.Right - 2 - m_BoxWidth, Bounds.Y + 2, m_BoxWidth, Bounds.Height - 4); }
        }

        // 编辑框右侧 14 像素是按钮区
        internal Rectangle ButtonBounds
        {
            get { Rectangle box = BoxBounds; return new Rectangle(box.Right - 14, box.Y, 14, box.Height); }
        }

        internal void PaintBox(Graphics g, Ribbon r, string value)
        {
            Rectangle b = Bounds, box = BoxBounds;
            r.PaintBack(g, this, b, false);
            r.PaintText(g, Text, new Rectangle(b.X + 2, b.Y, box.X - b.X - 2, b.Height), Enabled, TextFormatFlags.VerticalCenter);
            g.FillRectangle(Enabled ? SystemBrushes.Window : SystemBrushes.Control, box);
            g.DrawRectangle(SystemPens.ControlDark, box.X, box.Y, box.Width - 1, box.Height - 1);
            r.PaintText(g, value, new Rectangle(box.X + 2, box.Y, box.Width - 16, box.Height), Enabled, TextFormatFlags.VerticalCenter);
        }
    }

    public class RibbonComboBox : RibbonBoxItem
    {
        private RibbonItem m_SelectedItem;

        public RibbonComboBox()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(Changed);
        }

        public event RibbonItemEventHandler DropDownItemClicked;

        public RibbonCollection<RibbonItem> DropDownItems { get; private set; }

        public RibbonItem SelectedItem
        {
            get { return m_SelectedItem; }
            set { m_SelectedItem = value; Repaint(); }
        }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return DropDownItems; }
        }

        internal override int BoxWidth(Ribbon r)
        {
            int w = 60;
            foreach (RibbonItem item in DropDownItems)
            {
                w = Math.Max(w, r.TextWidth(item.Text) + 20);
            }
            return Math.Min(w, 140);
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            PaintBox(g, r, m_SelectedItem == null ? string.Empty : m_SelectedItem.Text);
            Rectangle btn = ButtonBounds;
            Ribbon.PaintArrow(g, btn.X + 7, btn.Y + btn.Height / 2, false);
        }

        internal override void DoClick(Ribbon r, Point p)
        {
            r.ShowDropDown(new Point(BoxBounds.Left, Bounds.Bottom), DropDownItems, item =>
            {
                SelectedItem = item;
                item.RaiseClick();
                if (DropDownItemClicked != null)
                {
                    DropDownItemClicked(this, new RibbonItemEventArgs(item));
                }
            });
        }
    }

    /// <summary>
    /// 数值框：点上下箭头加减 1，点文字处就地编辑。
    /// </summary>
    public class RibbonUpDown : RibbonBoxItem
    {
        private string m_TextBoxText = string.Empty;

        public string TextBoxText
        {
            get { return m_TextBoxText; }
            set { m_TextBoxText = value ?? string.Empty; Repaint(); }
        }

        internal override int BoxWidth(Ribbon r)
        {
            return 60;
        }

        internal override void Paint(Graphics g, Ribbon r)
        {
            PaintBox(g, r, m_TextBoxText);
            Rectangle btn = ButtonBounds;
            Ribbon.PaintArrow(g, btn.X + 7, btn.Y + btn.Height / 4 + 1, true);
            Ribbon.PaintArrow(g, btn.X + 7, btn.Y + btn.Height * 3 / 4, false);
        }

        internal override void DoClick(Ribbon r, Point p)
        {
            Rectangle btn = ButtonBounds;
            decimal value;
            if (!btn.Contains(p))
            {
                Rectangle box = BoxBounds;
                r.EditText(this, new Rectangle(box.X + 2, box.Y + 2, box.Width - 18, box.Height - 4));
            }
            else if (decimal.TryParse(m_TextBoxText, out value))
            {
                TextBoxText = (p.Y < btn.Y + btn.Height / 2 ? value + 1 : value - 1).ToString();
            }
        }
    }
}
