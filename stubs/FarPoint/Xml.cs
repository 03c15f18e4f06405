// 替代品：FarPoint Spread 的原生文件存取。格式是本替代品自己的 XML：工作簿根元素 <Spread>，单表根元素 <Sheet>。
// 单元格类型按“类型全名, 程序集名”保存，连同其字段（简单值、图片、列表、嵌套对象）一起，打开时用反射重建。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Chart;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        public void Save(Stream stream, bool dataOnly)
        {
            // In FarPoint Spread, dataOnly saves only the cell data. In this stub it drops only
            // the styles: cell, row, column and default styles, including cell types. Sheet
            // settings, tags, formulas, spans, selections, pictures, charts, print settings and
            // headers are still written.
            SpreadXml ctx = new SpreadXml(dataOnly);
            XElement root = new XElement("Spread", new XAttribute("ActiveSheetIndex", ActiveSheetIndex));
            foreach (SheetView s in Sheets)
            {
                root.Add(ctx.WriteSheet(s));
            }
            root.Save(stream);
        }

        public bool Save(string fileName, bool dataOnly = false)
        {
            try
            {
                using (FileStream fs = File.Create(fileName))
                {
                    Save(fs, dataOnly);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void Open(Stream stream)
        {
            Load(XElement.Load(stream));
        }

        public void Open(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                Open(fs);
            }
        }

        bool ISerializeSupport.Deserialize(XmlNodeReader reader)
        {
            Load(XElement.Load(reader));
            return true;
        }

        // 打开时替换全部表；单表文件（<Sheet>）成为唯一的一张表
        private void Load(XElement root)
        {
            EditMode = false;
            SpreadXml ctx = new SpreadXml(false);
            List<SheetView> sheets = new List<SheetView>();
            foreach (XElement e in root.Name == "Sheet" ? new[] { root } : root.Elements("Sheet"))
            {
                SheetView s = new SheetView();
                ctx.ReadSheet(s, e);
                sheets.Add(s);
            }
            Sheets.Clear();
            Sheets.AddRange(sheets.ToArray());
            ActiveSheetIndex = SpreadXml.Get(root, "ActiveSheetIndex", 0);
            UndoManager.Clear();
            NotifySelection();
        }
    }

    public partial class SheetView
    {
        public void Save(Stream stream, bool dataOnly)
        {
            new SpreadXml(dataOnly).WriteSheet(this).Save(stream);
        }

        // 读入 <Sheet>（或工作簿文件的第一张表）到本表
        public void Open(Stream stream)
        {
            Load(XElement.Load(stream));
        }

        bool ISerializeSupport.Deserialize(XmlNodeReader reader)
        {
            Load(XElement.Load(reader));
            return true;
        }

        private void Load(XElement root)
        {
            XElement e = root.Name == "Sheet" ? root : root.Element("Sheet");
            if (e != null)
            {
                new SpreadXml(false).ReadSheet(this, e);
            }
        }
    }

    // 一次存取过程：共用的单元格类型只写一次，其余引用其编号
    internal class SpreadXml
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly bool m_DataOnly;
        private readonly Dictionary<object, int> m_WrittenTypes = new Dictionary<object, int>();
        private readonly Dictionary<string, ICellType> m_ReadTypes = new Dictionary<string, ICellType>();

        public SpreadXml(bool dataOnly)
        {
            m_DataOnly = dataOnly;
        }

        #region 表
        public XElement WriteSheet(SheetView s)
        {
            XElement e = new XElement("Sheet");
            if (s.RowHeader != null)
            {
                Attr(e, "Name", s.SheetName);
                Attr(e, "ActiveRow", s.ActiveRowIndex);
                Attr(e, "ActiveColumn", s.ActiveColumnIndex);
                Attr(e, "Protect", s.Protect);
                Attr(e, "OperationMode", s.OperationMode);
                Attr(e, "ReferenceStyle", s.ReferenceStyle);
                Attr(e, "RestrictRows", s.RestrictRows);
                Attr(e, "RestrictColumns", s.RestrictColumns);
                Attr(e, "LockBackColor", s.LockBackColor.IsEmpty ? null : (object)s.LockBackColor);
                PutValue(e, "Tag", s.Tag);
                e.Add(GridLine("HorizontalGridLine", s.HorizontalGridLine), GridLine("VerticalGridLine", s.VerticalGridLine));
            }
            Attr(e, "RowCount", s.RowCount);
            Attr(e, "ColumnCount", s.ColumnCount);
            e.Add(Style(new XElement("DefaultStyle"), s.DefaultStyle));
            foreach (bool isRow in new[] { true, false })
            {
                foreach (var kv in (isRow ? s.m_Rows : s.m_Cols).OrderBy(kv => kv.Key))
                {
                    AxisData a = kv.Value;
                    XElement x = new XElement(isRow ? "Row" : "Column", new XAttribute("Index", kv.Key));
                    Attr(x, "Size", a.Size >= 0 ? (object)a.Size : null);
                    Attr(x, "Visible", a.Visible ? null : (object)false);
                    Attr(x, "Resizable", a.Resizable ? null : (object)false);
                    Attr(x, "Label", a.Label);
                    PutValue(x, "Tag", a.Tag);
                    e.Add(Style(x, a.Style));
                }
            }
            foreach (var kv in s.m_Cells.OrderBy(kv => kv.Key))
            {
                CellData d = kv.Value;
                XElement x = new XElement("Cell", new XAttribute("Row", SheetView.KeyRow(kv.Key)), new XAttribute("Column", SheetView.KeyCol(kv.Key)));
                PutValue(x, "Value", d.Value);
                Attr(x, "Formula", d.Formula);
                PutValue(x, "Tag", d.Tag);
                e.Add(Style(x, d.Style));
            }
            foreach (CellRange cr in s.m_Spans)
            {
                e.Add(Range("Span", cr));
            }
            foreach (CellRange cr in s.m_Selections)
            {
                e.Add(Range("Selection", cr));
            }
            foreach (PictureShape p in s.DrawingContainer.ContainedObjects)
            {
                XElement x = new XElement("Shape", new XAttribute("X", p.Location.X), new XAttribute("Y", p.Location.Y),
                    new XAttribute("Width", p.Size.Width), new XAttribute("Height", p.Size.Height));
                PutValue(x, "Picture", p.Picture);
                e.Add(x);
            }
            foreach (SpreadChart ch in s.Charts)
            {
                XElement x = new XElement("Chart");
                WriteFields(x, ch, 0);
                e.Add(x);
            }
            if (s.RowHeader != null)
            {
                e.Add(WritePrintInfo(s.PrintInfo));
                foreach (SheetHeader h in new SheetHeader[] { s.RowHeader, s.ColumnHeader })
                {
                    XElement x = new XElement(h is RowHeader ? "RowHeader" : "ColumnHeader", WriteSheet(h.m_Model));
                    Attr(x, "Visible", h.Visible);
                    e.Add(x);
                }
            }
            return e;
        }

        public void ReadSheet(SheetView s, XElement e)
        {
            s.Reset();
            s.SheetName = Get(e, "Name", s.SheetName);
            s.RowCount = Get(e, "RowCount", s.RowCount);
            s.ColumnCount = Get(e, "ColumnCount", s.ColumnCount);
            s.ActiveRowIndex = Get(e, "ActiveRow", 0);
            s.ActiveColumnIndex = Get(e, "ActiveColumn", 0);
            s.Protect = Get(e, "Protect", true);
            s.OperationMode = Get(e, "OperationMode", OperationMode.Normal);
            s.ReferenceStyle = Get(e, "ReferenceStyle", ReferenceStyle.A1);
            s.RestrictRows = Get(e, "RestrictRows", false);
            s.RestrictColumns = Get(e, "RestrictColumns", false);
            s.LockBackColor = Get(e, "LockBackColor", Color.Empty);
            s.Tag = GetValue(e, "Tag");
            s.HorizontalGridLine = ReadGridLine(e.Element("HorizontalGridLine")) ?? s.HorizontalGridLine;
            s.VerticalGridLine = ReadGridLine(e.Element("VerticalGridLine")) ?? s.VerticalGridLine;
            ReadStyle(s.DefaultStyle, e.Element("DefaultStyle"));
            foreach (XElement x in e.Elements().Where(x => x.Name == "Row" || x.Name == "Column"))
            {
                AxisData a = s.Axis(x.Name == "Row", Get(x, "Index", 0), true);
                a.Size = Get(x, "Size", -1f);
                a.Visible = Get(x, "Visible", true);
                a.Resizable = Get(x, "Resizable", true);
                a.Label = (string)x.Attribute("Label");
                a.Tag = GetValue(x, "Tag");
                a.Style = ReadStyle(new StyleInfo(), x);
            }
            foreach (XElement x in e.Elements("Cell"))
            {
                CellData d = s.Data(Get(x, "Row", 0), Get(x, "Column", 0), true);
                d.Value = GetValue(x, "Value");
                d.Formula = (string)x.Attribute("Formula");
                d.Tag = GetValue(x, "Tag");
                d.Style = ReadStyle(new StyleInfo(), x);
            }
            s.m_HasFormula = s.m_Calc = s.m_Cells.Values.Any(d => d.Formula != null);
            s.m_Spans.AddRange(e.Elements("Span").Select(ReadRange));
            s.m_Selections.AddRange(e.Elements("Selection").Select(ReadRange));
            foreach (XElement x in e.Elements("Shape"))
            {
                s.DrawingContainer.ContainedObjects.Add(new PictureShape
                {
                    Location = new Point(Get(x, "X", 0), Get(x, "Y", 0)),
                    Size = new Size(Get(x, "Width", 0), Get(x, "Height", 0)),
                    Picture = GetValue(x, "Picture") as Image
                });
            }
            foreach (XElement x in e.Elements("Chart"))
            {
                SpreadChart ch = new SpreadChart();
                ReadFields(x, ch);
                s.Charts.Add(ch);
            }
            ReadPrintInfo(s.PrintInfo, e.Element("PrintInfo"));
            foreach (SheetHeader h in new SheetHeader[] { s.RowHeader, s.ColumnHeader })
            {
                XElement x = h == null ? null : e.Element(h is RowHeader ? "RowHeader" : "ColumnHeader");
                if (x != null)
                {
                    h.Visible = Get(x, "Visible", true);
                    ReadSheet(h.m_Model, x.Element("Sheet"));
                }
            }
            s.Changed();
        }

        private static XElement GridLine(string name, GridLine g)
        {
            return new XElement(name, new XAttribute("Type", g.Type), new XAttribute("Color", ColorText(g.Color)), new XAttribute("Width", g.Width));
        }

        private static GridLine ReadGridLine(XElement x)
        {
            return x == null ? null : new GridLine(Get(x, "Type", GridLineType.Flat), Get(x, "Color", Color.Empty), Get(x, "Width", 1));
        }

        private static XElement Range(string name, CellRange cr)
        {
            return new XElement(name, new XAttribute("Row", cr.Row), new XAttribute("Column", cr.Column),
                new XAttribute("RowCount", cr.RowCount), new XAttribute("ColumnCount", cr.ColumnCount));
        }

        private static CellRange ReadRange(XElement x)
        {
            return new CellRange(Get(x, "Row", 0), Get(x, "Column", 0), Get(x, "RowCount", 1), Get(x, "ColumnCount", 1));
        }
        #endregion

        #region 样式
        private XElement Style(XElement e, StyleInfo s)
        {
            if (s == null || m_DataOnly)
            {
                return e;
            }
            if (!s.m_BackColor.IsEmpty) Attr(e, "BackColor", s.m_BackColor);
            if (!s.m_ForeColor.IsEmpty) Attr(e, "ForeColor", s.m_ForeColor);
            if (s.m_Font != null) Attr(e, "Font", FontText(s.m_Font));
            if (s.HorizontalAlignment != 0) Attr(e, "HorizontalAlignment", s.HorizontalAlignment);
            if (s.VerticalAlignment != 0) Attr(e, "VerticalAlignment", s.VerticalAlignment);
            Attr(e, "Locked", s.m_Locked);
            Attr(e, "Parent", s.Parent);
            CellPadding p = s.m_Padding;
            Attr(e, "CellPadding", p == null ? null : string.Join(",", p.Left, p.Top, p.Right, p.Bottom));
            ComplexBorder b = s.m_Border;
            if (b != null)
            {
                XElement x = new XElement("Border");
                Attr(x, "Left", SideText(b.Left));
                Attr(x, "Top", SideText(b.Top));
                Attr(x, "Right", SideText(b.Right));
                Attr(x, "Bottom", SideText(b.Bottom));
                e.Add(x);
            }
            if (s.m_CellType != null)
            {
                e.Add(WriteCellType(s.m_CellType));
            }
            return e;
        }

        // 读样式；元素上没有任何样式时返回 null
        private StyleInfo ReadStyle(StyleInfo s, XElement e)
        {
            if (e == null)
            {
                return null;
            }
            s.m_BackColor = Get(e, "BackColor", Color.Empty);
            s.m_ForeColor = Get(e, "ForeColor", Color.Empty);
            string font = (string)e.Attribute("Font");
            s.m_Font = font == null ? null : ParseFont(font);
            s.HorizontalAlignment = Get(e, "HorizontalAlignment", CellHorizontalAlignment.General);
            s.VerticalAlignment = Get(e, "VerticalAlignment", CellVerticalAlignment.General);
            s.m_Locked = e.Attribute("Locked") == null ? (bool?)null : Get(e, "Locked", false);
            s.Parent = (string)e.Attribute("Parent");
            string pad = (string)e.Attribute("CellPadding");
            if (pad != null)
            {
                int[] p = pad.Split(',').Select(int.Parse).ToArray();
                s.m_Padding = new CellPadding(p[0], p[1], p[2], p[3]);
            }
            XElement b = e.Element("Border");
            if (b != null)
            {
                s.m_Border = new ComplexBorder(ParseSide(b, "Left"), ParseSide(b, "Top"), ParseSide(b, "Right"), ParseSide(b, "Bottom"));
            }
            XElement ct = e.Element("CellType");
            if (ct != null)
            {
                s.m_CellType = ReadCellType(ct);
            }
            return s.IsEmpty && s.Parent == null ? null : s;
        }

        private static string SideText(ComplexBorderSide side)
        {
            return side == null ? null : string.Join(",", ColorText(side.Color), side.Width, side.DashStyle);
        }

        private static ComplexBorderSide ParseSide(XElement b, string name)
        {
            string[] p = ((string)b.Attribute(name))?.Split(',');
            return p == null ? null : new ComplexBorderSide(ParseColor(p[0]), int.Parse(p[1]), (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), p[2]));
        }
        #endregion

        #region 打印设置
        private static XElement WritePrintInfo(PrintInfo pi)
        {
            XElement e = new XElement("PrintInfo");
            foreach (PropertyInfo p in typeof(PrintInfo).GetProperties().Where(p => IsSimple(p.PropertyType)))
            {
                Attr(e, p.Name, p.GetValue(pi, null));
            }
            PrintMargin m = pi.Margin;
            Attr(e, "Margin", m == null ? null : string.Join(",", m.Left, m.Top, m.Right, m.Bottom, m.Header, m.Footer));
            PaperSize ps = pi.PaperSize;
            Attr(e, "PaperSize", ps == null ? null : string.Join("|", ps.RawKind, ps.PaperName, ps.Width, ps.Height));
            return e;
        }

        private static void ReadPrintInfo(PrintInfo pi, XElement e)
        {
            if (e == null)
            {
                return;
            }
            foreach (PropertyInfo p in typeof(PrintInfo).GetProperties().Where(p => IsSimple(p.PropertyType) && e.Attribute(p.Name) != null))
            {
                p.SetValue(pi, Decode((string)e.Attribute(p.Name), ValueTypeName(p.PropertyType)), null);
            }
            string margin = (string)e.Attribute("Margin");
            if (margin != null)
            {
                int[] m = margin.Split(',').Select(int.Parse).ToArray();
                pi.Margin = new PrintMargin { Left = m[0], Top = m[1], Right = m[2], Bottom = m[3], Header = m[4], Footer = m[5] };
            }
            string[] ps = ((string)e.Attribute("PaperSize"))?.Split('|');
            if (ps != null)
            {
                pi.PaperSize = new PaperSize(ps[1], int.Parse(ps[2]), int.Parse(ps[3])) { RawKind = int.Parse(ps[0]) };
            }
        }
        #endregion

        #region 单元格类型（反射存取字段）
        private XElement WriteCellType(ICellType ct)
        {
            int id;
            if (m_WrittenTypes.TryGetValue(ct, out id))
            {
                return new XElement("CellType", new XAttribute("Ref", id));
            }
            m_WrittenTypes[ct] = id = m_WrittenTypes.Count + 1;
            XElement e = new XElement("CellType", new XAttribute("Id", id), new XAttribute("Type", TypeName(ct.GetType())));
            WriteFields(e, ct, 0);
            return e;
        }

        private ICellType ReadCellType(XElement e)
        {
            ICellType ct;
            string refId = (string)e.Attribute("Ref"), id = (string)e.Attribute("Id");
            if (refId != null)
            {
                return m_ReadTypes.TryGetValue(refId, out ct) ? ct : null;
            }
            Type t = FindType((string)e.Attribute("Type") ?? string.Empty);
            ct = t == null ? new GeneralCellType() : Create(t) as ICellType ?? new GeneralCellType();
            ReadFields(e, ct);
            if (id != null)
            {
                m_ReadTypes[id] = ct;
            }
            return ct;
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return f;
                }
            }
        }

        // 写出对象的可保存字段：简单值、图片、列表（图表绑定数据表时取其值），以及项目/本程序集中非控件类的嵌套对象和 System.Drawing 的结构（位置、大小）
        private static void WriteFields(XElement e, object obj, int depth)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                XElement x = WriteItem(f.GetValue(obj), depth);
                if (x != null)
                {
                    x.SetAttributeValue("Name", f.Name.StartsWith("<") ? f.Name.Substring(1, f.Name.IndexOf('>') - 1) : f.Name);
                    e.Add(x);
                }
            }
        }

        private static XElement WriteItem(object v, int depth)
        {
            if (v == null || depth > 8)
            {
                return null;
            }
            XElement x = new XElement("Field");
            Type t = v.GetType();
            if (IsSimple(t) || v is Image)
            {
                PutValue(x, "Value", v);
                return x;
            }
            if (v is IList && (t.IsArray || t.IsGenericType))
            {
                x.SetAttributeValue("List", TypeName(t));
                foreach (object item in ChartRenderer.Values((IList)v))
                {
                    XElement i = WriteItem(item, depth + 1);
                    if (i == null)
                    {
                        return null;
                    }
                    x.Add(i);
                }
                return x;
            }
            if (IsStorableObject(t) || t.IsValueType && t.Assembly == typeof(Point).Assembly)
            {
                x.SetAttributeValue("Object", TypeName(t));
                WriteFields(x, v, depth + 1);
                return x;
            }
            return null;
        }

        private static void ReadFields(XElement e, object obj)
        {
            List<FieldInfo> fields = Fields(obj.GetType()).ToList();
            foreach (XElement x in e.Elements("Field"))
            {
                string name = (string)x.Attribute("Name");
                FieldInfo f = fields.Find(fi => fi.Name == name || fi.Name == "<" + name + ">k__BackingField");
                object v = f == null ? null : ReadItem(x);
                if (v != null && f.FieldType.IsInstanceOfType(v))
                {
                    f.SetValue(obj, v);
                }
            }
        }

        private static object ReadItem(XElement x)
        {
            string list = (string)x.Attribute("List"), obj = (string)x.Attribute("Object");
            if (list != null)
            {
                Type t = FindType(list);
                List<object> items = x.Elements("Field").Select(ReadItem).ToList();
                if (t == null)
                {
                    return null;
                }
                if (t.IsArray)
                {
                    Array a = Array.CreateInstance(t.GetElementType(), items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        a.SetValue(items[i], i);
                    }
                    return a;
                }
                IList l = (IList)Activator.CreateInstance(t);
                items.ForEach(i => l.Add(i));
                return l;
            }
            if (obj != null)
            {
                Type t = FindType(obj);
                object o = t == null ? null : Create(t);
                if (o != null)
                {
                    ReadFields(x, o);
                }
                return o;
            }
            return GetValue(x, "Value");
        }

        private static bool IsStorableObject(Type t)
        {
            string asm = t.Assembly.GetName().Name;
            return t.IsClass && t.Assembly != typeof(object).Assembly && !asm.StartsWith("System") && !asm.StartsWith("Microsoft")
                && !typeof(Component).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t)
                && t != typeof(SheetView) && t != typeof(FpSpread);
        }

        // 用参数最少的构造函数（参数取默认值）建立对象；失败时退到基类
        private static object Create(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                try
                {
                    ConstructorInfo ci = t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .OrderBy(c => c.GetParameters().Length).FirstOrDefault();
                    if (ci != null && !t.IsAbstract)
                    {
                        return ci.Invoke(ci.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
                    }
                }
                catch (TargetInvocationException)
                {
                }
            }
            return FormatterServices.GetUninitializedObject(type);
        }

        private static Type FindType(string name)
        {
            Type t = Type.GetType(name);
            if (t != null)
            {
                return t;
            }
            string full = name.Split(',')[0];
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(full)).FirstOrDefault(x => x != null);
        }

        private static string TypeName(Type t)
        {
            return t.FullName + ", " + t.Assembly.GetName().Name;
        }
        #endregion

        #region 值编码
        private static bool IsSimple(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Color) || t == typeof(Font);
        }

        internal static void Attr(XElement e, string name, object v)
        {
            if (v != null)
            {
                e.SetAttributeValue(name, v is Color ? ColorText((Color)v) : v is float ? ((float)v).ToString("R", Inv) : Convert.ToString(v, Inv));
            }
        }

        internal static T Get<T>(XElement e, string name, T def)
        {
            string s = (string)e.Attribute(name);
            return s == null ? def : (T)Decode(s, ValueTypeName(typeof(T)));
        }

        // 写出带类型的值：name="文本"，非字符串时另加 nameType="类型"，图片的 Tag 存为 nameCaption
        internal static void PutValue(XElement e, string name, object v)
        {
            if (v == null)
            {
                return;
            }
            Type t = v.GetType();
            string text;
            if (v is Image)
            {
                Image img = (Image)v;
                using (MemoryStream ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Png);
                    text = Convert.ToBase64String(ms.ToArray());
                }
                e.SetAttributeValue(name + "Type", "Image");
                Attr(e, name + "Caption", img.Tag?.ToString());
            }
            else
            {
                text = v is Color ? ColorText((Color)v) : v is Font ? FontText((Font)v) : v is DateTime ? ((DateTime)v).ToString("o")
                    : v is double ? ((double)v).ToString("R", Inv) : v is float ? ((float)v).ToString("R", Inv) : Convert.ToString(v, Inv);
                if (t != typeof(string))
                {
                    e.SetAttributeValue(name + "Type", ValueTypeName(t));
                }
            }
            e.SetAttributeValue(name, text);
        }

        internal static object GetValue(XElement e, string name)
        {
            string text = (string)e.Attribute(name);
            if (text == null)
            {
                return null;
            }
            string type = (string)e.Attribute(name + "Type");
            if (type == "Image")
            {
                Image img = new Bitmap(new MemoryStream(Convert.FromBase64String(text)));
                img.Tag = (string)e.Attribute(name + "Caption");
                return img;
            }
            return type == null ? text : Decode(text, type);
        }

        // 值的类型名：mscorlib 的简单类型用短名（Double、Int32 等），其余用“全名, 程序集名”
        private static string ValueTypeName(Type t)
        {
            return t.IsEnum || t.Assembly != typeof(object).Assembly ? TypeName(t) : t.Name;
        }

        private static object Decode(string text, string type)
        {
            if (type == "DateTime")
            {
                return DateTime.Parse(text, Inv, DateTimeStyles.RoundtripKind);
            }
            Type t = Type.GetType("System." + type) ?? FindType(type);
            if (t == typeof(Color)) return ParseColor(text);
            if (t == typeof(Font)) return ParseFont(text);
            return t.IsEnum ? Enum.Parse(t, text) : Convert.ChangeType(text, Nullable.GetUnderlyingType(t) ?? t, Inv);
        }

        private static string ColorText(Color c)
        {
            return c.IsEmpty ? string.Empty : c.IsNamedColor ? c.Name : "#" + c.ToArgb().ToString("X8");
        }

        private static Color ParseColor(string s)
        {
            return s.Length == 0 ? Color.Empty : s[0] == '#' ? Color.FromArgb(int.Parse(s.Substring(1), NumberStyles.HexNumber)) : Color.FromName(s);
        }

        private static string FontText(Font f)
        {
            return string.Join(";", f.OriginalFontName ?? f.Name, f.SizeInPoints.ToString("R", Inv), f.Style);
        }

        private static Font ParseFont(string s)
        {
            string[] p = s.Split(';');
            return new Font(p[0], float.Parse(p[1], Inv), (FontStyle)Enum.Parse(typeof(FontStyle), p[2]));
        }
        #endregion
    }
}
