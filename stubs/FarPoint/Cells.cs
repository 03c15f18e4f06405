// 替代品：FarPoint Spread 的单元格、行、列访问对象（Cells/Cell、Rows/Row、Columns/Column、CellRange）。
// 这些对象只记住所在表和位置；区域对象（Cells[r,c,r2,c2]、Rows[a,b]）的写操作写到区域里每一格，读操作读左上角。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        // Row 为 -1 表示整列选区（所有行），Column 为 -1 表示整行选区（所有列）
        internal bool Contains(int r, int c)
        {
            return Intersects(r, c, 1, 1);
        }

        internal bool Intersects(int r, int c, int rc, int cc)
        {
            return (Row < 0 || (r < Row + RowCount && Row < r + rc)) && (Column < 0 || (c < Column + ColumnCount && Column < c + cc));
        }

        // 换成具体区域：-1 的一边取表的全部行/列
        internal CellRange Resolve(SheetView s)
        {
            return new CellRange(Math.Max(Row, 0), Math.Max(Column, 0), Row < 0 ? s.RowCount : RowCount, Column < 0 ? s.ColumnCount : ColumnCount);
        }
    }

    public class ParseException : ApplicationException
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.Model;

    public class Cells
    {
        private readonly SheetView m_Sheet;

        internal Cells(SheetView sheet)
        {
            m_Sheet = sheet;
        }

        public Cell this[int row, int column] { get { return new Cell(m_Sheet, row, column, row, column); } }
        public Cell this[int row, int column, int row2, int column2] { get { return new Cell(m_Sheet, row, column, row2, column2); } }
        public Cell Get(int row, int column) { return this[row, column]; }

        // 按标记查找第一个单元格，没有时为 null
        public Cell this[string tag] { get { return m_Sheet.GetCellFromTag(null, tag); } }
    }

    public class Cell
    {
        private readonly SheetView m_Sheet;
        internal readonly int m_Row, m_Column, m_Row2, m_Column2;

        // 行或列为 -1（由整行/整列选区算出）时取表的全部行/列
        internal Cell(SheetView sheet, int row, int column, int row2, int column2)
        {
            m_Sheet = sheet;
            m_Row = Math.Max(row, 0);
            m_Column = Math.Max(column, 0);
            m_Row2 = row < 0 ? sheet.RowCount - 1 : row2;
            m_Column2 = column < 0 ? sheet.ColumnCount - 1 : column2;
        }

        public Row Row { get { return m_Sheet.Rows[m_Row]; } }
        public Column Column { get { return m_Sheet.Columns[m_Column]; } }

        private void Each(Action<int, int> set)
        {
            for (int r = m_Row; r <= m_Row2; r++)
            {
                for (int c = m_Column; c <= m_Column2; c++)
                {
                    set(r, c);
                }
            }
            m_Sheet.Changed();
        }

        private StyleInfo Style { get { return m_Sheet.GetStyleInfo(m_Row, m_Column); } }

        public object Value
        {
            get { return m_Sheet.Data(m_Row, m_Column, false)?.Value; }
            set { Each((r, c) => m_Sheet.SetValue(r, c, value)); }
        }

        // 按单元格类型格式化后的值；写入时按单元格类型解析为值
        public string Text
        {
            get { return m_Sheet.GetText(m_Row, m_Column); }
            set { Each((r, c) => m_Sheet.SetTextCore(r, c, value)); }
        }

        // 公式文本（不含“=”）；单元格的值由公式算出
        public string Formula
        {
            get { return m_Sheet.Data(m_Row, m_Column, false)?.Formula ?? string.Empty; }
            set
            {
                m_Sheet.m_HasFormula = m_Sheet.m_Calc = true;
                Each((r, c) => m_Sheet.Data(r, c, true).Formula = value != null && value.StartsWith("=") ? value.Substring(1) : value);
            }
        }

        public object Tag
        {
            get { return m_Sheet.Data(m_Row, m_Column, false)?.Tag; }
            set { Each((r, c) => m_Sheet.Data(r, c, true).Tag = value); }
        }

        public Color BackColor
        {
            get { return Style.BackColor; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).BackColor = value); }
        }

        public Color ForeColor
        {
            get { return Style.ForeColor; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).ForeColor = value); }
        }

        public Font Font
        {
            get { return Style.Font; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).Font = value); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Style.HorizontalAlignment; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).HorizontalAlignment = value); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Style.VerticalAlignment; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).VerticalAlignment = value); }
        }

        public bool Locked
        {
            get { return Style.Locked; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).Locked = value); }
        }

        public ICellType CellType
        {
            get { return Style.CellType; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).CellType = value); }
        }

        public ComplexBorder Border
        {
            get { return Style.Border; }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).Border = value); }
        }

        // 返回单元格自己的内边距对象（没有时按继承值建立），可直接修改其各边
        public CellPadding CellPadding
        {
            get
            {
                StyleInfo s = m_Sheet.CellStyle(m_Row, m_Column);
                return s.m_Padding ?? (s.m_Padding = Style.CellPadding?.Copy() ?? new CellPadding());
            }
            set { Each((r, c) => m_Sheet.CellStyle(r, c).CellPadding = value?.Copy()); }
        }

        // 合并区左上角单元格的合并行数/列数，其他单元格为 1
        public int RowSpan { get { return Anchor?.RowCount ?? 1; } }
        public int ColumnSpan { get { return Anchor?.ColumnCount ?? 1; } }

        private CellRange Anchor { get { return m_Sheet.m_Spans.Find(s => s.Row == m_Row && s.Column == m_Column); } }
    }

    // 行与列的共同部分；Index 为 -1 表示默认行/列
    public abstract class SheetAxis
    {
        protected readonly SheetView m_Sheet;
        private readonly bool m_IsRow;
        private readonly int m_Count;

        internal SheetAxis(SheetView sheet, bool isRow, int index, int count)
        {
            m_Sheet = sheet;
            m_IsRow = isRow;
            Index = index;
            m_Count = count;
        }

        public int Index { get; }

        private AxisData Data { get { return m_Sheet.Axis(m_IsRow, Index, false) ?? new AxisData(); } }

        private StyleInfo Style
        {
            get
            {
                StyleInfo s = new StyleInfo();
                s.Inherit(Data.Style);
                s.Inherit(m_Sheet.DefaultStyle);
                return s;
            }
        }

        private void Each(Action<AxisData> set)
        {
            for (int i = Index; i < Index + m_Count; i++)
            {
                set(m_Sheet.Axis(m_IsRow, i, true));
            }
            m_Sheet.Changed();
        }

        private void EachStyle(Action<StyleInfo> set)
        {
            Each(a => set(a.Style ?? (a.Style = new StyleInfo())));
        }

        protected float Size
        {
            get { return m_Sheet.AxisSize(m_IsRow, Index, false); }
            set { Each(a => a.Size = value); }
        }

        public bool Visible { get { return Data.Visible; } set { Each(a => a.Visible = value); } }
        public bool Resizable { get { return Data.Resizable; } set { Each(a => a.Resizable = value); } }
        public object Tag { get { return Data.Tag; } set { Each(a => a.Tag = value); } }
        public string Label { get { return Data.Label; } set { Each(a => a.Label = value); } }
        public Color BackColor { get { return Style.BackColor; } set { EachStyle(s => s.BackColor = value); } }
        public Color ForeColor { get { return Style.ForeColor; } set { EachStyle(s => s.ForeColor = value); } }
        public Font Font { get { return Style.Font; } set { EachStyle(s => s.Font = value); } }
        public bool Locked { get { return Style.Locked; } set { EachStyle(s => s.Locked = value); } }
        public ICellType CellType { get { return Style.CellType; } set { EachStyle(s => s.CellType = value); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return Style.HorizontalAlignment; } set { EachStyle(s => s.HorizontalAlignment = value); } }
        public CellVerticalAlignment VerticalAlignment { get { return Style.VerticalAlignment; } set { EachStyle(s => s.VerticalAlignment = value); } }

        public void Remove()
        {
            m_Sheet.Shift(m_IsRow, Index, -m_Count);
        }
    }

    public class Row : SheetAxis
    {
        internal Row(SheetView sheet, int index, int count) : base(sheet, true, index, count)
        {
        }

        public float Height { get { return Size; } set { Size = value; } }
    }

    public class Column : SheetAxis
    {
        internal Column(SheetView sheet, int index, int count) : base(sheet, false, index, count)
        {
        }

        public float Width { get { return Size; } set { Size = value; } }
    }

    public class Rows : IEnumerable<Row>
    {
        private readonly SheetView m_Sheet;

        internal Rows(SheetView sheet)
        {
            m_Sheet = sheet;
        }

        public Row this[int index] { get { return new Row(m_Sheet, index, 1); } }
        public Row this[int first, int last] { get { return new Row(m_Sheet, first, last - first + 1); } }
        public Row Get(int index) { return this[index]; }
        public Row Default { get { return new Row(m_Sheet, -1, 1); } }
        public int Count { get { return m_Sheet.RowCount; } set { m_Sheet.RowCount = value; } }

        public Row this[string tag]
        {
            get
            {
                int i = FindTag(m_Sheet.m_Rows, tag);
                return i < 0 ? null : this[i];
            }
        }

        public void Add(int row, int count) { m_Sheet.Shift(true, row, count); }
        public void Remove(int row, int count) { m_Sheet.Shift(true, row, -count); }

        public IEnumerator<Row> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal static int FindTag(Dictionary<int, AxisData> map, string tag)
        {
            int best = -1;
            foreach (var kv in map)
            {
                if (kv.Key >= 0 && SheetView.TagEquals(kv.Value.Tag, tag) && (best < 0 || kv.Key < best))
                {
                    best = kv.Key;
                }
            }
            return best;
        }
    }

    public class Columns : IEnumerable<Column>
    {
        private readonly SheetView m_Sheet;

        internal Columns(SheetView sheet)
        {
            m_Sheet = sheet;
        }

        public Column this[int index] { get { return new Column(m_Sheet, index, 1); } }
        public Column this[int first, int last] { get { return new Column(m_Sheet, first, last - first + 1); } }
        public Column Get(int index) { return this[index]; }
        public Column Default { get { return new Column(m_Sheet, -1, 1); } }
        public int Count { get { return m_Sheet.ColumnCount; } set { m_Sheet.ColumnCount = value; } }

        public Column this[string tag]
        {
            get
            {
                int i = Rows.FindTag(m_Sheet.m_Cols, tag);
                return i < 0 ? null : this[i];
            }
        }

        public void Add(int column, int count) { m_Sheet.Shift(false, column, count); }
        public void Remove(int column, int count) { m_Sheet.Shift(false, column, -count); }

        public IEnumerator<Column> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // 行头、列头：各有一个内部模型保存表头单元格的样式、宽高
    public abstract class SheetHeader
    {
        internal readonly SheetView m_Model;

        internal SheetHeader(SheetView model)
        {
            m_Model = model;
        }

        private bool m_Visible = true;

        public bool Visible { get { return m_Visible; } set { m_Visible = value; m_Model.Changed(); } }
        public Cells Cells { get { return m_Model.Cells; } }
        public Rows Rows { get { return m_Model.Rows; } }
        public Columns Columns { get { return m_Model.Columns; } }
        public StyleInfo DefaultStyle { get { return m_Model.DefaultStyle; } }
    }

    public class RowHeader : SheetHeader
    {
        internal RowHeader(SheetView model) : base(model)
        {
        }
    }

    public class ColumnHeader : SheetHeader
    {
        internal ColumnHeader(SheetView model) : base(model)
        {
        }
    }

    /// <summary>
    /// Only a default style is kept here, unlike the Spread column footer, which also has its own
    /// visibility, rows and cells.
    /// </summary>
    public class ColumnFooter
    {
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }

    public class FilterBar
    {
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }
}
