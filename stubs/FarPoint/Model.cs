// 替代品：FarPoint Spread 的表格控件与工作表模型（FpSpread、SheetView、SheetViewCollection、撤销管理）。
// 单元格数据稀疏存放；插入/删除行列时数据、标记、样式、合并区一起移动。绘制与编辑在其他 partial 文件中。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.CalcEngine;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Chart;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;

namespace FarPoint.Win.Spread
{
    internal class CellData
    {
        public object Value;
        public string Formula;
        public object Tag;
        public StyleInfo Style;

        public bool HasData { get { return Value != null || !string.IsNullOrEmpty(Formula); } }
    }

    internal class AxisData
    {
        public float Size = -1;
        public bool Visible = true;
        public bool Resizable = true;
        public object Tag;
        public string Label;
        public StyleInfo Style;
    }

    public partial class FpSpread : Control, ISupportInitialize, ISerializeSupport
    {
        private int m_ActiveSheetIndex = -1;
        private bool m_EditMode;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            UndoManager = new UndoManager(this);
            InitView();
        }

        public SheetViewCollection Sheets { get; }
        public UndoManager UndoManager { get; }

        public SheetView ActiveSheet
        {
            get { return m_ActiveSheetIndex >= 0 && m_ActiveSheetIndex < Sheets.Count ? Sheets[m_ActiveSheetIndex] : null; }
            set
            {
                if (value != null && !Sheets.Contains(value))
                {
                    Sheets.Add(value);
                }
                ActiveSheetIndex = Sheets.IndexOf(value);
            }
        }

        public int ActiveSheetIndex
        {
            get { return m_ActiveSheetIndex; }
            set
            {
                int i = Sheets.Count == 0 ? -1 : Math.Max(0, Math.Min(value, Sheets.Count - 1));
                if (i != m_ActiveSheetIndex)
                {
                    m_ActiveSheetIndex = i;
                    NotifySelection();
                }
            }
        }

        // 编辑状态；第二部分在 OnEditModeSet 中打开/提交编辑框
        public bool EditMode
        {
            get { return m_EditMode; }
            set
            {
                if (m_EditMode != value)
                {
                    m_EditMode = value;
                    OnEditModeSet(value);
                }
            }
        }

        partial void OnEditModeSet(bool on);

        public void StopCellEditing()
        {
            EditMode = false;
        }

        // 恢复为只有一个空表的初始状态
        public void Reset()
        {
            EditMode = false;
            Sheets.Clear();
            Sheets.Add(new SheetView("Sheet1"));
            UndoManager.Clear();
        }

        #region 外观与行为开关（第二部分使用）
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells | SelectionBlockOptions.Rows | SelectionBlockOptions.Columns | SelectionBlockOptions.Sheet;
        public TabStripPolicy TabStripPolicy { get; set; }
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
        public bool AllowDragDrop { get; set; }
        public bool AllowDragFill { get; set; }
        public DragFillMode RangeDragFillMode { get; set; }
        public SpreadHScrollBar HorizontalScrollBar { get; } = new SpreadHScrollBar();
        public SpreadVScrollBar VerticalScrollBar { get; } = new SpreadVScrollBar();
        public bool StatusBarVisible { get; set; }
        public IFocusIndicatorRenderer FocusRenderer { get; set; }
        public bool TabStripInsertTab { get; set; } = true;
        public bool EnableDragFillMenu { get; set; }
        public bool DragFillDataOnly { get; set; }
        public bool PaintSelectionHeader { get; set; } = true;
        public bool ScrollBarShowMax { get; set; } = true;
        public SpreadSkin Skin { get; set; }
        #endregion

        #region 事件
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event ChangeEventHandler Change;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EventHandler EditModeOff;
        public event RowHeightChangedEventHandler RowHeightChanged;
        public event System.Windows.Forms.ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event SelectionChangedEventHandler SelectionChanged;

        // 活动单元格或选区变化（含代码设置），NameBox/FormulaTextBox 用
        internal event EventHandler SelectionMoved;

        protected virtual void OnCellClick(CellClickEventArgs e)
        {
            CellClick?.Invoke(this, e);
        }

        protected virtual void OnButtonClicked(EditorNotifyEventArgs e)
        {
            ButtonClicked?.Invoke(this, e);
        }

        internal void RaiseCellClick(CellClickEventArgs e) { OnCellClick(e); }
        internal void RaiseButtonClicked(EditorNotifyEventArgs e) { OnButtonClicked(e); }
        internal void RaiseCellDoubleClick(CellClickEventArgs e) { CellDoubleClick?.Invoke(this, e); }
        internal void RaiseChange(ChangeEventArgs e) { Change?.Invoke(this, e); }
        internal void RaiseEditModeOff() { EditModeOff?.Invoke(this, EventArgs.Empty); }
        internal void RaiseRowHeightChanged(RowHeightChangedEventArgs e) { RowHeightChanged?.Invoke(this, e); }
        internal void RaiseColumnWidthChanged(int column) { ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(column)); }
        internal void RaiseSelectionChanged(SelectionChangedEventArgs e) { SelectionChanged?.Invoke(this, e); }
        internal void NotifySelection() { SelectionMoved?.Invoke(this, EventArgs.Empty); }
        #endregion

        // 按行高/列宽和当前滚动位置（SheetView.TopRow/LeftColumn）找出坐标所在的单元格
        public HitTestInformation HitTest(int x, int y)
        {
            SheetView s = ActiveSheet;
            if (s == null || x < s.RowHeaderWidth || y < s.ColumnHeaderHeight)
            {
                return new HitTestInformation(null);
            }
            int r = s.RowAt(y - s.ColumnHeaderHeight), c = s.ColumnAt(x - s.RowHeaderWidth);
            return new HitTestInformation(r < 0 || c < 0 ? null : new ViewportHitTestInformation(r, c));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly List<SheetView> m_List = new List<SheetView>();
        private readonly FpSpread m_Owner;

        internal SheetViewCollection(FpSpread owner)
        {
            m_Owner = owner;
        }

        public int Count { get { return m_List.Count; } }
        public SheetView this[int index] { get { return m_List[index]; } }

        public int IndexOf(SheetView sheet) { return m_List.IndexOf(sheet); }
        public bool Contains(SheetView sheet) { return m_List.Contains(sheet); }

        public SheetView Find(string name)
        {
            return m_List.Find(s => string.Equals(s.SheetName, name, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(SheetView sheet) { Insert(m_List.Count, sheet); }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView s in sheets)
            {
                Add(s);
            }
        }

        public void Insert(int index, SheetView sheet)
        {
            Change(() => m_List.Insert(index, sheet));
            sheet.FpSpread = m_Owner;
        }

        public void Remove(SheetView sheet) { RemoveAt(m_List.IndexOf(sheet)); }

        public void RemoveAt(int index)
        {
            if (index < 0)
            {
                return;
            }
            SheetView s = m_List[index];
            Change(() => m_List.RemoveAt(index));
            s.FpSpread = null;
        }

        public void Clear()
        {
            foreach (SheetView s in m_List)
            {
                s.FpSpread = null;
            }
            Change(m_List.Clear);
        }

        // 变更后让活动表仍指向原来那张表（被删除时取邻近的一张）
        private void Change(Action action)
        {
            SheetView active = m_Owner.ActiveSheet;
            int old = m_Owner.ActiveSheetIndex;
            action();
            int i = active != null ? m_List.IndexOf(active) : -1;
            m_Owner.ActiveSheetIndex = i >= 0 ? i : Math.Max(old, 0);
            m_Owner.NotifySelection();
            m_Owner.Invalidate();
        }

        public IEnumerator<SheetView> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }

    public partial class SheetView : ISupportInitialize, ISerializeSupport
    {
        internal Dictionary<long, CellData> m_Cells;
        internal Dictionary<int, AxisData> m_Rows, m_Cols;
        internal List<CellRange> m_Spans, m_Selections;
        internal Dictionary<string, FunctionInfo> m_Functions = new Dictionary<string, FunctionInfo>();
        private readonly bool m_IsHeader;
        private SheetView m_Owner;
        private GridLine m_HGrid, m_VGrid;
        private int m_RowCount, m_ColumnCount, m_ActiveRow, m_ActiveColumn;
        // 滚动位置：视口左上角的行、列（第二部分滚动时修改，HitTest 使用）
        internal int TopRow, LeftColumn;
        // 表中存过公式（m_HasFormula）且值有变化（m_Calc）时，下次读单元格前重算公式
        internal bool m_HasFormula, m_Calc;

        public SheetView() : this(false)
        {
        }

        public SheetView(string name) : this(false)
        {
            SheetName = name;
        }

        private SheetView(bool header)
        {
            m_IsHeader = header;
            Cells = new Cells(this);
            Rows = new Rows(this);
            Columns = new Columns(this);
            Reset();
        }

        // 行头/列头的内部模型（没有自己的行头列头），有变化时重绘 owner 所在的控件
        internal static SheetView CreateHeader(SheetView owner, int rows, int columns)
        {
            SheetView s = new SheetView(true);
            s.m_Owner = owner;
            s.m_RowCount = rows;
            s.m_ColumnCount = columns;
            return s;
        }

        public FpSpread FpSpread { get; internal set; }
        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public string SheetName { get; set; }
        public object Tag { get; set; }
        public RowHeader RowHeader { get; private set; }
        public ColumnHeader ColumnHeader { get; private set; }
        public ColumnFooter ColumnFooter { get; private set; }
        public FilterBar FilterBar { get; private set; }
        public StyleInfo DefaultStyle { get; private set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; private set; }
        public StyleInfo FilterBarHeaderStyle { get; private set; }
        public StyleInfo SheetCornerStyle { get; private set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public PrintInfo PrintInfo { get; set; }
        public GridLine HorizontalGridLine { get { return m_HGrid; } set { m_HGrid = value; Changed(); } }
        public GridLine VerticalGridLine { get { return m_VGrid; } set { m_VGrid = value; Changed(); } }
        public OperationMode OperationMode { get; set; }
        public bool Protect { get; set; }
        public Color LockBackColor { get; set; }
        public bool RestrictRows { get; set; }
        public bool RestrictColumns { get; set; }
        public List<SpreadChart> Charts { get; private set; }
        public DrawingContainer DrawingContainer { get; private set; }

        public bool RowHeaderVisible { get { return RowHeader.Visible; } set { RowHeader.Visible = value; } }
        public bool ColumnHeaderVisible { get { return ColumnHeader.Visible; } set { ColumnHeader.Visible = value; } }

        public int RowCount
        {
            get { return m_RowCount; }
            set { Resize(true, value); }
        }

        public int ColumnCount
        {
            get { return m_ColumnCount; }
            set { Resize(false, value); }
        }

        // 恢复为空表（默认 500 行 26 列），保留所属控件
        public void Reset()
        {
            m_Cells = new Dictionary<long, CellData>();
            m_Rows = new Dictionary<int, AxisData>();
            m_Cols = new Dictionary<int, AxisData>();
            m_Spans = new List<CellRange>();
            m_Selections = new List<CellRange>();
            m_RowCount = 500;
            m_ColumnCount = 26;
            m_HasFormula = m_Calc = false;
            m_ActiveRow = m_ActiveColumn = TopRow = LeftColumn = 0;
            SheetName = "Sheet1";
            Tag = null;
            DefaultStyle = new StyleInfo();
            ColumnFooterSheetCornerStyle = new StyleInfo();
            FilterBarHeaderStyle = new StyleInfo();
            SheetCornerStyle = new StyleInfo();
            ColumnFooter = new ColumnFooter();
            FilterBar = new FilterBar();
            if (!m_IsHeader)
            {
                RowHeader = new RowHeader(CreateHeader(this, 0, 1));
                ColumnHeader = new ColumnHeader(CreateHeader(this, 1, 0));
                RowHeader.m_Model.Columns.Default.Width = 40;
            }
            ReferenceStyle = ReferenceStyle.A1;
            PrintInfo = new PrintInfo();
            HorizontalGridLine = VerticalGridLine = new GridLine(GridLineType.Flat);
            OperationMode = OperationMode.Normal;
            Protect = true;
            LockBackColor = Color.Empty;
            RestrictRows = RestrictColumns = false;
            Charts = new List<SpreadChart>();
            DrawingContainer = new DrawingContainer();
            Changed();
        }

        #region 内部存取
        internal static long Key(int r, int c) { return ((long)r << 32) | (uint)c; }
        internal static int KeyRow(long k) { return (int)(k >> 32); }
        internal static int KeyCol(long k) { return (int)(uint)k; }

        internal CellData Data(int r, int c, bool create)
        {
            if (m_Calc && !create)
            {
                ExcelConverter.Calculate(this);
            }
            CellData d;
            if (!m_Cells.TryGetValue(Key(r, c), out d) && create)
            {
                m_Cells[Key(r, c)] = d = new CellData();
            }
            return d;
        }

        internal AxisData Axis(bool row, int i, bool create)
        {
            Dictionary<int, AxisData> map = row ? m_Rows : m_Cols;
            AxisData a;
            if (!map.TryGetValue(i, out a) && create)
            {
                map[i] = a = new AxisData();
            }
            return a;
        }

        internal StyleInfo CellStyle(int r, int c)
        {
            CellData d = Data(r, c, true);
            return d.Style ?? (d.Style = new StyleInfo());
        }

        // 有变化时重绘所属控件
        internal void Changed()
        {
            (m_Owner ?? this).FpSpread?.Invalidate();
        }

        internal void NotifySelection()
        {
            FpSpread?.NotifySelection();
            Changed();
        }

        // 单元格实际生效的单元格类型（未设置时为常规）
        internal BaseCellType EffectiveCellType(int r, int c)
        {
            return GetStyleInfo(r, c).CellType as BaseCellType ?? GeneralCellType.Default;
        }

        internal string GetText(int r, int c)
        {
            CellData d = Data(r, c, false);
            return EffectiveCellType(r, c).Format(d?.Value);
        }

        internal void SetTextCore(int r, int c, string text)
        {
            SetValue(r, c, EffectiveCellType(r, c).Parse(text));
        }

        // 单元格可否编辑：只读模式、或表保护时锁定的单元格不可编辑（第二部分使用）
        internal bool IsCellEditable(int r, int c)
        {
            if (OperationMode == OperationMode.ReadOnly || r < 0 || c < 0 || r >= m_RowCount || c >= m_ColumnCount)
            {
                return false;
            }
            return !(Protect && GetStyleInfo(r, c).Locked);
        }

        // 行高/列宽；layout 为 true 时隐藏的行列按 0 计（布局、绘制、命中测试用）
        internal float AxisSize(bool row, int i, bool layout = true)
        {
            AxisData a = Axis(row, i, false);
            if (layout && a != null && !a.Visible)
            {
                return 0;
            }
            if (a != null && a.Size >= 0)
            {
                return a.Size;
            }
            AxisData d = Axis(row, -1, false);
            return d != null && d.Size >= 0 ? d.Size : row ? 20 : 60;
        }

        internal int RowHeaderWidth
        {
            get { return RowHeader != null && RowHeader.Visible ? (int)RowHeader.m_Model.AxisSize(false, 0) : 0; }
        }

        internal int ColumnHeaderHeight
        {
            get { return ColumnHeader != null && ColumnHeader.Visible ? (int)ColumnHeader.m_Model.AxisSize(true, 0) : 0; }
        }

        // 视口内纵向偏移 y 所在的行（从 TopRow 起算），超出时为 -1
        internal int RowAt(int y) { return IndexAt(true, y, TopRow, m_RowCount); }
        internal int ColumnAt(int x) { return IndexAt(false, x, LeftColumn, m_ColumnCount); }

        internal int IndexAt(bool row, int pos, int first, int count)
        {
            float edge = 0;
            for (int i = Math.Max(first, 0); i < count; i++)
            {
                edge += AxisSize(row, i);
                if (pos < edge)
                {
                    return i;
                }
            }
            return -1;
        }

        // 在 at 处插入 n 行/列（n<0 为删除 -n 行/列），数据、样式、标记、合并区随之移动
        internal void Shift(bool row, int at, int n)
        {
            var cells = new Dictionary<long, CellData>();
            foreach (var kv in m_Cells)
            {
                int r = KeyRow(kv.Key), c = KeyCol(kv.Key);
                if (row ? ShiftIndex(ref r, at, n) : ShiftIndex(ref c, at, n))
                {
                    cells[Key(r, c)] = kv.Value;
                }
            }
            m_Cells = cells;
            m_Calc = m_HasFormula;
            var axes = new Dictionary<int, AxisData>();
            foreach (var kv in row ? m_Rows : m_Cols)
            {
                int i = kv.Key;
                if (i < 0 || ShiftIndex(ref i, at, n))
                {
                    axes[i] = kv.Value;
                }
            }
            if (row)
            {
                m_Rows = axes;
            }
            else
            {
                m_Cols = axes;
            }
            m_Spans = ShiftRanges(m_Spans, row, at, n);
            m_Selections = ShiftRanges(m_Selections, row, at, n);
            if (row)
            {
                m_RowCount = Math.Max(0, m_RowCount + n);
                RowHeader?.m_Model.Shift(true, at, n);
            }
            else
            {
                m_ColumnCount = Math.Max(0, m_ColumnCount + n);
                ColumnHeader?.m_Model.Shift(false, at, n);
            }
            Changed();
        }

        private static bool ShiftIndex(ref int i, int at, int n)
        {
            int cnt = 1;
            return ShiftSpan(ref i, ref cnt, at, n);
        }

        // 区间 [s, s+cnt) 随插入/删除调整；删光时返回 false
        private static bool ShiftSpan(ref int s, ref int cnt, int at, int n)
        {
            if (n >= 0)
            {
                if (at <= s)
                {
                    s += n;
                }
                else if (at < s + cnt)
                {
                    cnt += n;
                }
                return true;
            }
            int e = s + cnt;
            int ns = s < at ? s : Math.Max(at, s + n);
            int ne = e <= at ? e : Math.Max(at, e + n);
            s = ns;
            cnt = ne - ns;
            return cnt > 0;
        }

        private static List<CellRange> ShiftRanges(List<CellRange> list, bool row, int at, int n)
        {
            var result = new List<CellRange>();
            foreach (CellRange cr in list)
            {
                int s = row ? cr.Row : cr.Column, cnt = row ? cr.RowCount : cr.ColumnCount;
                if (s < 0 || ShiftSpan(ref s, ref cnt, at, n))
                {
                    result.Add(row ? new CellRange(s, cr.Column, cnt, cr.ColumnCount) : new CellRange(cr.Row, s, cr.RowCount, cnt));
                }
            }
            return result;
        }

        private void Resize(bool row, int count)
        {
            int old = row ? m_RowCount : m_ColumnCount;
            if (count < old)
            {
                Shift(row, count, count - old);
            }
            else if (row)
            {
                m_RowCount = count;
            }
            else
            {
                m_ColumnCount = count;
            }
            Changed();
        }
        #endregion

        #region 值与文本
        public void SetValue(int row, int column, object value)
        {
            CellData d = Data(row, column, true);
            d.Value = value;
            d.Formula = null;
            m_Calc = m_HasFormula;
            FpSpread?.CellValueSet(this, row, column);
            Changed();
        }

        public void SetText(int row, int column, string text)
        {
            SetTextCore(row, column, text);
        }

        // 清除区域（row/column 为 -1 时为整列/整行）；dataOnly 时只清值和公式，否则连样式、标记一起清
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            CellRange cr = new CellRange(row, column, rowCount, columnCount);
            m_Calc = m_HasFormula;
            foreach (long k in new List<long>(m_Cells.Keys))
            {
                if (!cr.Contains(KeyRow(k), KeyCol(k)))
                {
                    continue;
                }
                if (dataOnly)
                {
                    m_Cells[k].Value = null;
                    m_Cells[k].Formula = null;
                }
                else
                {
                    m_Cells.Remove(k);
                }
            }
            Changed();
        }

        // 单元格实际生效的样式：单元格 → 行 → 列 → 表默认
        public StyleInfo GetStyleInfo(int row, int column)
        {
            StyleInfo s = new StyleInfo();
            s.Inherit(Data(row, column, false)?.Style);
            s.Inherit(Axis(true, row, false)?.Style);
            s.Inherit(Axis(false, column, false)?.Style);
            s.Inherit(DefaultStyle);
            return s;
        }

        public float GetRowHeight(int row) { return AxisSize(true, row, false); }
        public float GetColumnWidth(int column) { return AxisSize(false, column, false); }
        public void SetRowHeight(int row, float height) { Rows[row].Height = height; }
        public void SetColumnWidth(int column, float width) { Columns[column].Width = width; }

        // 按标记查找 start 之后（按行优先顺序）的下一个单元格；start 为 null 时从头找
        public Cell GetCellFromTag(Cell start, string tag)
        {
            long from = start == null ? long.MinValue : Key(start.m_Row, start.m_Column);
            long best = long.MaxValue;
            foreach (var kv in m_Cells)
            {
                if (kv.Key > from && kv.Key < best && TagEquals(kv.Value.Tag, tag))
                {
                    best = kv.Key;
                }
            }
            return best == long.MaxValue ? null : Cells[KeyRow(best), KeyCol(best)];
        }

        internal static bool TagEquals(object tag, string text)
        {
            return tag != null && tag.ToString() == text;
        }

        public int GetLastNonEmptyRow(NonEmptyItemFlag flag) { return LastNonEmpty(true, flag); }
        public int GetLastNonEmptyColumn(NonEmptyItemFlag flag) { return LastNonEmpty(false, flag); }

        private int LastNonEmpty(bool row, NonEmptyItemFlag flag)
        {
            int last = -1;
            foreach (var kv in m_Cells)
            {
                if (((flag & NonEmptyItemFlag.Data) != 0 && kv.Value.HasData)
                    || ((flag & NonEmptyItemFlag.Style) != 0 && kv.Value.Style != null && !kv.Value.Style.IsEmpty))
                {
                    last = Math.Max(last, row ? KeyRow(kv.Key) : KeyCol(kv.Key));
                }
            }
            if ((flag & NonEmptyItemFlag.Span) != 0)
            {
                foreach (CellRange cr in m_Spans)
                {
                    last = Math.Max(last, row ? cr.Row + cr.RowCount - 1 : cr.Column + cr.ColumnCount - 1);
                }
            }
            return last;
        }
        #endregion

        #region 合并
        // row/column 为 -1（整列/整行选区）时合并到表的全部行/列
        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            CellRange cr = new CellRange(row, column, rowCount, columnCount).Resolve(this);
            m_Spans.RemoveAll(s => s.Intersects(cr.Row, cr.Column, cr.RowCount, cr.ColumnCount));
            if (cr.RowCount > 1 || cr.ColumnCount > 1)
            {
                m_Spans.Add(cr);
            }
            Changed();
        }

        public void RemoveSpanCell(int row, int column)
        {
            m_Spans.RemoveAll(s => s.Row == row && s.Column == column);
            Changed();
        }

        // 包含 (row, column) 的合并区，没有时为 null（第二部分绘制合并单元格用）
        internal CellRange GetSpan(int row, int column)
        {
            return m_Spans.Find(s => s.Contains(row, column));
        }
        #endregion

        #region 边框
        // 给区域外框设边框，各边为 null 时保留原边；整行/整列选区取到表的全部行/列
        public void SetOutlineBorder(CellRange range, ComplexBorder border)
        {
            range = range.Resolve(this);
            for (int r = range.Row; r < range.Row + range.RowCount; r++)
            {
                for (int c = range.Column; c < range.Column + range.ColumnCount; c++)
                {
                    bool left = c == range.Column, top = r == range.Row;
                    bool right = c == range.Column + range.ColumnCount - 1, bottom = r == range.Row + range.RowCount - 1;
                    if (left || top || right || bottom)
                    {
                        MergeBorder(r, c, left ? border.Left : null, top ? border.Top : null, right ? border.Right : null, bottom ? border.Bottom : null);
                    }
                }
            }
        }

        // 给区域内部的分隔线设边框：竖线取 Right（或 Left），横线取 Bottom（或 Top）
        public void SetInsideBorder(CellRange range, ComplexBorder border)
        {
            range = range.Resolve(this);
            ComplexBorderSide v = border.Right ?? border.Left, h = border.Bottom ?? border.Top;
            for (int r = range.Row; r < range.Row + range.RowCount; r++)
            {
                for (int c = range.Column; c < range.Column + range.ColumnCount; c++)
                {
                    MergeBorder(r, c, c > range.Column ? v : null, r > range.Row ? h : null,
                        c < range.Column + range.ColumnCount - 1 ? v : null, r < range.Row + range.RowCount - 1 ? h : null);
                }
            }
        }

        private void MergeBorder(int r, int c, ComplexBorderSide l, ComplexBorderSide t, ComplexBorderSide rt, ComplexBorderSide b)
        {
            StyleInfo s = CellStyle(r, c);
            ComplexBorder o = s.m_Border;
            s.m_Border = new ComplexBorder(l ?? o?.Left, t ?? o?.Top, rt ?? o?.Right, b ?? o?.Bottom);
            Changed();
        }
        #endregion

        #region 选区与活动单元格
        public int ActiveRowIndex
        {
            get { return m_ActiveRow; }
            set { m_ActiveRow = value; NotifySelection(); }
        }

        public int ActiveColumnIndex
        {
            get { return m_ActiveColumn; }
            set { m_ActiveColumn = value; NotifySelection(); }
        }

        public Cell ActiveCell
        {
            get { return m_ActiveRow >= 0 && m_ActiveColumn >= 0 && m_ActiveRow < m_RowCount && m_ActiveColumn < m_ColumnCount ? Cells[m_ActiveRow, m_ActiveColumn] : null; }
        }

        public Row ActiveRow { get { return m_ActiveRow >= 0 && m_ActiveRow < m_RowCount ? Rows[m_ActiveRow] : null; } }
        public Column ActiveColumn { get { return m_ActiveColumn >= 0 && m_ActiveColumn < m_ColumnCount ? Columns[m_ActiveColumn] : null; } }

        public int SelectionCount { get { return m_Selections.Count; } }

        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            m_Selections.Add(new CellRange(row, column, rowCount, columnCount));
            NotifySelection();
        }

        public void ClearSelection()
        {
            m_Selections.Clear();
            NotifySelection();
        }

        public CellRange[] GetSelections() { return m_Selections.ToArray(); }
        public CellRange GetSelection(int index) { return m_Selections[index]; }
        #endregion

        #region 自定义函数与图形
        public IEnumerator GetCustomFunctionEnumerator() { return m_Functions.Keys.GetEnumerator(); }

        public FunctionInfo GetCustomFunction(string name)
        {
            FunctionInfo f;
            return m_Functions.TryGetValue(name, out f) ? f : null;
        }

        public void AddShape(PictureShape shape)
        {
            DrawingContainer.ContainedObjects.Add(shape);
            Changed();
        }
        #endregion

        // 深拷贝：经由本替代品的 XML 存取复制全部内容（连同图表）
        public SheetView Clone()
        {
            SheetView copy = new SheetView();
            using (MemoryStream ms = new MemoryStream())
            {
                Save(ms, false);
                ms.Position = 0;
                copy.Open(ms);
            }
            return copy;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace FarPoint.Win.Spread.UndoRedo
{
    public abstract class UndoAction
    {
        public abstract bool PerformUndoAction(object sender);
        protected abstract bool SaveUndoState();
        public abstract bool Undo(object sender);
    }

    // 撤销/重做栈；执行成功的动作入撤销栈并清空重做栈
    public class UndoManager
    {
        private readonly Stack<UndoAction> m_Undo = new Stack<UndoAction>(), m_Redo = new Stack<UndoAction>();
        private readonly object m_Sender;

        internal UndoManager(object sender)
        {
            m_Sender = sender;
        }

        public bool CanUndo { get { return m_Undo.Count > 0; } }
        public bool CanRedo { get { return m_Redo.Count > 0; } }

        public bool PerformUndoAction(UndoAction action)
        {
            if (!action.PerformUndoAction(m_Sender))
            {
                return false;
            }
            m_Undo.Push(action);
            m_Redo.Clear();
            return true;
        }

        public void Undo()
        {
            if (CanUndo && m_Undo.Peek().Undo(m_Sender))
            {
                m_Redo.Push(m_Undo.Pop());
            }
        }

        public void Redo()
        {
            if (CanRedo && m_Redo.Peek().PerformUndoAction(m_Sender))
            {
                m_Undo.Push(m_Redo.Pop());
            }
        }

        internal void Clear()
        {
            m_Undo.Clear();
            m_Redo.Clear();
        }
    }
}
