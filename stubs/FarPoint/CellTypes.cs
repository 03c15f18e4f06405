// 替代品：FarPoint Spread 的单元格类型（常规、文本、数字、复选框、图片、日期）。
// 单元格类型决定值如何显示成文本（Format）、文本如何解析成值（Parse），以及如何绘制（PaintCell）。
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// Declares no members in this stub, whereas Spread's ICellType declares painting and editing
    /// members such as PaintCell, GetEditorControl, StartEditing and StopEditing. Here those exist
    /// only on BaseCellType and its subclasses.
    /// </summary>
    public interface ICellType
    {
    }

    // 插件单元格类型的设置（插件由反射加载）
    public interface IPluginCellTypeSetting
    {
        object GetProperty(string name);
        BaseCellType CellType { get; set; }
    }

    public enum LeadingZero { UseRegional, No, Yes }

    public class BaseCellType : ICellType
    {
        private TextBox m_Editor;

        // 替代默认文本框的编辑控件
        public Control SubEditor { get; set; }

        internal virtual string Format(object value)
        {
            if (value == null || value is Image)
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal virtual object Parse(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }

        internal virtual bool WrapText { get { return false; } }

        // 画背景、按外观的字体/颜色/对齐/内边距画格式化后的文本，选中时叠加选中色
        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (SolidBrush back = new SolidBrush(appearance.BackColor))
            {
                g.FillRectangle(back, r);
            }
            string text = Format(value);
            if (text.Length > 0)
            {
                Rectangle inner = Inner(r, appearance, zoomFactor);
                bool number = value != null && !(value is string) && !(value is bool) && value is IConvertible;
                using (StringFormat sf = new StringFormat())
                using (SolidBrush fore = new SolidBrush(appearance.ForeColor))
                using (Font font = new Font(appearance.Font.FontFamily, appearance.Font.Size * (zoomFactor > 0 ? zoomFactor : 1), appearance.Font.Style, appearance.Font.Unit))
                {
                    CellHorizontalAlignment h = appearance.HorizontalAlignment;
                    sf.Alignment = h == CellHorizontalAlignment.Center ? StringAlignment.Center
                        : h == CellHorizontalAlignment.Right || (h == CellHorizontalAlignment.General && number) ? StringAlignment.Far : StringAlignment.Near;
                    CellVerticalAlignment v = appearance.VerticalAlignment;
                    sf.LineAlignment = v == CellVerticalAlignment.Top ? StringAlignment.Near : v == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                    if (!WrapText)
                    {
                        sf.FormatFlags = StringFormatFlags.NoWrap;
                    }
                    sf.Trimming = StringTrimming.None;
                    g.DrawString(text, font, fore, inner, sf);
                }
            }
            PaintSelection(g, r, appearance, isSelected);
        }

        internal static Rectangle Inner(Rectangle r, Appearance a, float zoom)
        {
            CellPadding p = a.CellPadding ?? new CellPadding();
            float z = zoom > 0 ? zoom : 1;
            // 左右各留出一点空隙，右/下再让出网格线所占的一个像素
            return Rectangle.FromLTRB(r.Left + 1 + (int)(p.Left * z), r.Top + (int)(p.Top * z), r.Right - 3 - (int)(p.Right * z), r.Bottom - 1 - (int)(p.Bottom * z));
        }

        internal static void PaintSelection(Graphics g, Rectangle r, Appearance a, bool isSelected)
        {
            if (isSelected)
            {
                using (SolidBrush b = new SolidBrush(a.SelectionBackColor))
                {
                    g.FillRectangle(b, r);
                }
            }
        }

        // 编辑控件：有 SubEditor 时用它，否则用一个文本框
        public virtual Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            if (SubEditor != null)
            {
                return SubEditor;
            }
            if (m_Editor == null)
            {
                m_Editor = new TextBox { BorderStyle = BorderStyle.None, Multiline = WrapText };
            }
            m_Editor.Font = appearance.Font;
            m_Editor.BackColor = appearance.BackColor;
            m_Editor.ForeColor = appearance.ForeColor;
            return m_Editor;
        }

        public virtual void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            if (m_Editor != null && selectAll)
            {
                m_Editor.SelectAll();
            }
            else if (m_Editor != null)
            {
                m_Editor.SelectionStart = m_Editor.TextLength;
            }
        }

        public virtual bool StopEditing()
        {
            return true;
        }

        public virtual void CancelEditing()
        {
        }
    }

    public class GeneralCellType : BaseCellType
    {
        internal static readonly GeneralCellType Default = new GeneralCellType();
    }

    public class TextCellType : BaseCellType
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }

        internal override bool WrapText { get { return Multiline || WordWrap; } }
    }

    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public bool FixedPoint { get; set; } = true;
        public LeadingZero LeadingZero { get; set; }

        internal override string Format(object value)
        {
            double d;
            if (!ToDouble(value, out d))
            {
                return base.Format(value);
            }
            string s = d.ToString(FixedPoint ? "F" + DecimalPlaces : "0" + (DecimalPlaces > 0 ? "." + new string('#', DecimalPlaces) : ""), CultureInfo.CurrentCulture);
            if (LeadingZero == LeadingZero.No && (s.StartsWith("0.") || s.StartsWith("-0.")))
            {
                s = s.Replace("0.", ".");
            }
            return s;
        }

        internal override object Parse(string text)
        {
            double d;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : base.Parse(text);
        }

        private static bool ToDouble(object value, out double d)
        {
            d = 0;
            if (value is string)
            {
                return double.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
            }
            if (value is IConvertible && !(value is bool) && !(value is DateTime))
            {
                d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }
    }

    public class DateTimeCellType : BaseCellType
    {
        internal override string Format(object value)
        {
            return value is DateTime ? ((DateTime)value).ToShortDateString() : base.Format(value);
        }

        internal override object Parse(string text)
        {
            DateTime d;
            return DateTime.TryParse(text, out d) ? d : base.Parse(text);
        }
    }

    // 复选框：值为 bool，画一个方框，选中时打勾
    public class CheckBoxCellType : BaseCellType
    {
        internal override object Parse(string text)
        {
            bool b;
            return bool.TryParse(text, out b) ? b : text == "1";
        }

        internal static bool IsChecked(object value)
        {
            return value is bool ? (bool)value : value != null && (value.ToString() == "1" || string.Equals(value.ToString(), "true", StringComparison.OrdinalIgnoreCase));
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (SolidBrush back = new SolidBrush(appearance.BackColor))
            {
                g.FillRectangle(back, r);
            }
            int size = (int)(13 * (zoomFactor > 0 ? zoomFactor : 1));
            Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            if (appearance.HorizontalAlignment == CellHorizontalAlignment.Left)
            {
                box.X = Inner(r, appearance, zoomFactor).X;
            }
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.DimGray, box);
            if (IsChecked(value))
            {
                using (Pen pen = new Pen(appearance.ForeColor, 2))
                {
                    g.DrawLines(pen, new[] { new Point(box.X + 3, box.Y + size / 2), new Point(box.X + size / 2 - 1, box.Bottom - 3), new Point(box.Right - 3, box.Y + 3) });
                }
            }
            PaintSelection(g, r, appearance, isSelected);
        }

        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            return null;
        }
    }

    // 图片：值为 Image，按比例缩放放进单元格（去掉内边距）并居中
    public class ImageCellType : BaseCellType
    {
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (SolidBrush back = new SolidBrush(appearance.BackColor))
            {
                g.FillRectangle(back, r);
            }
            Image img = value as Image;
            Rectangle inner = Inner(r, appearance, zoomFactor);
            if (img != null && img.Width > 0 && img.Height > 0 && inner.Width > 0 && inner.Height > 0)
            {
                float scale = Math.Min((float)inner.Width / img.Width, (float)inner.Height / img.Height);
                int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                g.DrawImage(img, new Rectangle(inner.X + (inner.Width - w) / 2, inner.Y + (inner.Height - h) / 2, w, h));
            }
            PaintSelection(g, r, appearance, isSelected);
        }

        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            return null;
        }
    }

    // 行头/列头渲染器的设置（设计器把它们加入 Controls，故为 Control）
    public abstract class EnhancedHeaderRenderer : Control
    {
        public Color ActiveBackgroundColor { get; set; }
        public Color NormalGridLineColor { get; set; }
        public bool PictureZoomEffect { get; set; }
        public Color SelectedActiveBackgroundColor { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        public Color SelectedGridLineColor { get; set; }
        public double TextRotationAngle { get; set; }
        public float ZoomFactor { get; set; } = 1f;
    }

    public class EnhancedColumnHeaderRenderer : EnhancedHeaderRenderer
    {
    }

    public class EnhancedRowHeaderRenderer : EnhancedHeaderRenderer
    {
    }
}
