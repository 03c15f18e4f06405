// 替代品：FarPoint Spread 的样式与外观类型（边框、内边距、网格线、StyleInfo、Appearance、枚举）。
// 样式按 单元格 → 行 → 列 → 表默认 逐级取值；“未设置”用 Color.Empty / null / General 表示。
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win
{
    /// <summary>
    /// This stub declares only Deserialize, while the FarPoint Spread interface of this name also
    /// declares a Serialize method that takes an XmlTextWriter.
    /// </summary>
    public interface ISerializeSupport
    {
        bool Deserialize(XmlNodeReader r);
    }

    public class ComplexBorderSide
    {
        public ComplexBorderSide(Color color, int width, DashStyle style)
        {
            Color = color;
            Width = width;
            DashStyle = style;
        }

        public ComplexBorderSide(Color color) : this(color, 1, DashStyle.Solid)
        {
        }

        public Color Color { get; }
        public int Width { get; }
        public DashStyle DashStyle { get; }
    }

    // 四边可以为 null（该边不画线）
    public class ComplexBorder
    {
        public ComplexBorder(ComplexBorderSide side) : this(side, side, side, side)
        {
        }

        public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public ComplexBorderSide Left { get; }
        public ComplexBorderSide Top { get; }
        public ComplexBorderSide Right { get; }
        public ComplexBorderSide Bottom { get; }
    }

    // 图片绘制：按给定矩形缩放绘出
    public class Picture
    {
        public Image Image { get; set; }

        public void Paint(Graphics g, int x, int y, int w, int h)
        {
            if (Image != null && w > 0 && h > 0)
            {
                g.DrawImage(Image, new Rectangle(x, y, w, h));
            }
        }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum GridLineType { None, Flat }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }
    public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }
    public enum TabStripPolicy { AsNeeded, Always, Never }
    public enum DragFillMode { Copy, Series, AlternateCopy, AlternateSeries }
    [Flags]
    public enum NonEmptyItemFlag { Data = 1, Style = 2, Tag = 4, Span = 8 }

    public class CellPadding
    {
        public CellPadding()
        {
        }

        public CellPadding(int all) : this(all, all, all, all)
        {
        }

        public CellPadding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        internal CellPadding Copy()
        {
            return new CellPadding(Left, Top, Right, Bottom);
        }
    }

    public class GridLine
    {
        public GridLine(GridLineType type) : this(type, Color.FromArgb(208, 215, 229), 1)
        {
        }

        public GridLine(GridLineType type, Color color, int width = 1)
        {
            Type = type;
            Color = color;
            Width = width;
        }

        public GridLineType Type { get; }
        public Color Color { get; }
        public int Width { get; }
    }

    // 样式：各项未设置时取下一级
    public class StyleInfo
    {
        internal bool? m_Locked;
        internal Color m_BackColor, m_ForeColor;
        internal Font m_Font;
        internal ICellType m_CellType;
        internal ComplexBorder m_Border;
        internal CellPadding m_Padding;

        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; } }
        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; } }
        public Font Font { get { return m_Font; } set { m_Font = value; } }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public bool Locked { get { return m_Locked ?? false; } set { m_Locked = value; } }
        public ICellType CellType { get { return m_CellType; } set { m_CellType = value; } }
        public ComplexBorder Border { get { return m_Border; } set { m_Border = value; } }
        public CellPadding CellPadding { get { return m_Padding; } set { m_Padding = value; } }
        public string Parent { get; set; }

        internal bool IsEmpty
        {
            get
            {
                return m_Locked == null && m_BackColor.IsEmpty && m_ForeColor.IsEmpty && m_Font == null && m_CellType == null
                    && m_Border == null && m_Padding == null && HorizontalAlignment == 0 && VerticalAlignment == 0;
            }
        }

        internal StyleInfo Copy()
        {
            StyleInfo s = (StyleInfo)MemberwiseClone();
            s.m_Padding = m_Padding?.Copy();
            return s;
        }

        // 用下一级样式补上本级未设置的项
        internal void Inherit(StyleInfo lower)
        {
            if (lower == null)
            {
                return;
            }
            if (m_Locked == null) m_Locked = lower.m_Locked;
            if (m_BackColor.IsEmpty) m_BackColor = lower.m_BackColor;
            if (m_ForeColor.IsEmpty) m_ForeColor = lower.m_ForeColor;
            if (m_Font == null) m_Font = lower.m_Font;
            if (m_CellType == null) m_CellType = lower.m_CellType;
            if (m_Border == null) m_Border = lower.m_Border;
            if (m_Padding == null) m_Padding = lower.m_Padding;
            if (HorizontalAlignment == 0) HorizontalAlignment = lower.HorizontalAlignment;
            if (VerticalAlignment == 0) VerticalAlignment = lower.VerticalAlignment;
        }
    }

    // 单元格绘制时交给单元格类型的外观
    public class Appearance
    {
        public Appearance()
        {
        }

        internal Appearance(StyleInfo s)
        {
            BackColor = s.m_BackColor.IsEmpty ? Color.White : s.m_BackColor;
            ForeColor = s.m_ForeColor.IsEmpty ? Color.Black : s.m_ForeColor;
            Font = s.m_Font ?? System.Windows.Forms.Control.DefaultFont;
            HorizontalAlignment = s.HorizontalAlignment;
            VerticalAlignment = s.VerticalAlignment;
            CellPadding = s.m_Padding ?? new CellPadding();
        }

        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont;
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public CellPadding CellPadding { get; set; } = new CellPadding();
        public Color SelectionBackColor { get; set; } = Color.FromArgb(80, 51, 153, 255);
    }
}
