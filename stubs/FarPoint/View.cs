// 替代品：FarPoint Spread 表格控件的屏幕部分：布局、绘制、滚动条、表签、鼠标（点击、选区、拖动调整行高列宽）。
// 单元格区域的左上角在客户区 (RowHeaderWidth, ColumnHeaderHeight)，从 SheetView.TopRow/LeftColumn 开始画。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

[assembly: InternalsVisibleTo("ZenviLio.Pritatra.Tests")]

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        private enum Drag { None, Select, Column, Row, SelectColumns, SelectRows }

        private readonly HScrollBar m_HBar = new HScrollBar { Visible = false };
        private readonly VScrollBar m_VBar = new VScrollBar { Visible = false };
        private readonly List<Rectangle> m_TabRects = new List<Rectangle>();
        private Rectangle m_View;
        private Drag m_Drag;
        private int m_DragIndex, m_DragFrom;
        private float m_DragSize;

        private void InitView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.AppWorkspace;
            m_HBar.ValueChanged += (s, e) => ScrollTo(false, m_HBar.Value);
            m_VBar.ValueChanged += (s, e) => ScrollTo(true, m_VBar.Value);
            Controls.Add(m_HBar);
            Controls.Add(m_VBar);
            SelectionMoved += (s, e) => Invalidate();
        }

        #region 布局与绘制
        private static bool Needed(ScrollBarPolicy p, bool overflow)
        {
            return p == ScrollBarPolicy.Always || (p == ScrollBarPolicy.AsNeeded && overflow);
        }

        // 按滚动条策略、表签策略算出单元格视口，放好滚动条
        private void LayoutView()
        {
            SheetView s = ActiveSheet;
            int sb = SystemInformation.VerticalScrollBarWidth, hb = SystemInformation.HorizontalScrollBarHeight;
            bool tabs = TabStripPolicy == TabStripPolicy.Always || (TabStripPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1);
            int rw = s?.RowHeaderWidth ?? 0, ch = s?.ColumnHeaderHeight ?? 0;
            float tw = s == null ? 0 : SheetRenderer.Offset(s, false, 0, s.ColumnCount), th = s == null ? 0 : SheetRenderer.Offset(s, true, 0, s.RowCount);
            bool v = false, h = false;
            for (int i = 0; i < 2; i++)
            {
                v = s != null && Needed(VerticalScrollBarPolicy, ch + th > Height - (tabs || h ? hb : 0));
                h = s != null && Needed(HorizontalScrollBarPolicy, rw + tw > Width - (v ? sb : 0));
            }
            int bottom = tabs || h ? hb : 0, right = Width - (v ? sb : 0);
            m_View = new Rectangle(rw, ch, Math.Max(0, right - rw), Math.Max(0, Height - bottom - ch));
            m_TabRects.Clear();
            int x = 2;
            for (int i = 0; tabs && i < Sheets.Count; i++)
            {
                int w = TextRenderer.MeasureText(Sheets[i].SheetName ?? string.Empty, Font).Width + 16;
                m_TabRects.Add(new Rectangle(x, Height - hb, w, hb - 1));
                x += w;
            }
            int hx = tabs ? Math.Min(x + 4, right / 2) : 0;
            SetBar(m_HBar, h, new Rectangle(hx, Height - hb, right - hx, hb), s?.ColumnCount ?? 0, VisibleCount(false), s?.LeftColumn ?? 0);
            SetBar(m_VBar, v, new Rectangle(right, 0, sb, Height - bottom), s?.RowCount ?? 0, VisibleCount(true), s?.TopRow ?? 0);
        }

        private static void SetBar(ScrollBar b, bool visible, Rectangle bounds, int count, int page, int value)
        {
            if (b.Visible != visible)
            {
                b.Visible = visible;
            }
            if (visible && b.Bounds != bounds)
            {
                b.Bounds = bounds;
            }
            if (b.Maximum != Math.Max(0, count - 1) || b.LargeChange != Math.Max(1, page))
            {
                b.Maximum = Math.Max(0, count - 1);
                b.LargeChange = Math.Max(1, page);
            }
            value = Math.Max(0, Math.Min(value, b.Maximum));
            if (b.Value != value)
            {
                b.Value = value;
            }
        }

        // 视口中从 TopRow/LeftColumn 起的行/列数：partial 时含末尾露出一部分的那一行/列
        private int VisibleCount(bool row, bool partial = false)
        {
            SheetView s = ActiveSheet;
            if (s == null)
            {
                return 0;
            }
            float limit = row ? m_View.Height : m_View.Width, pos = 0;
            int n = 0, count = row ? s.RowCount : s.ColumnCount;
            for (int i = row ? s.TopRow : s.LeftColumn; i < count && pos < limit; i++, n++)
            {
                pos += s.AxisSize(row, i);
                if (!partial && pos > limit && n > 0)
                {
                    break;
                }
            }
            return n;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LayoutView();
            SheetView s = ActiveSheet;
            Graphics g = e.Graphics;
            if (s != null)
            {
                g.SetClip(Rectangle.FromLTRB(0, 0, m_View.Right, m_View.Bottom));
                int rows = VisibleCount(true, true), cols = VisibleCount(false, true);
                // 先画表头，块左/上边缘的边框可压在表头边线上
                SheetRenderer.PaintHeaders(g, s, s.TopRow, s.LeftColumn, rows, cols, m_View.Location, 1f, s.RowHeaderVisible, s.ColumnHeaderVisible);
                SheetRenderer.PaintCells(g, s, s.TopRow, s.LeftColumn, rows, cols, m_View.Location, 1f, true, false);
                if (m_Editor != null)
                {
                    // 编辑中的单元格只留背景，编辑框盖在上面
                    using (SolidBrush b = new SolidBrush(m_Editor.BackColor))
                    {
                        g.FillRectangle(b, EditorCellRect());
                    }
                }
                g.ResetClip();
            }
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < m_TabRects.Count; i++)
                {
                    Rectangle r = m_TabRects[i];
                    g.FillRectangle(i == ActiveSheetIndex ? Brushes.White : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r);
                    g.DrawString(Sheets[i].SheetName, Font, SystemBrushes.ControlText, r, sf);
                }
            }
        }
        #endregion

        #region 滚动
        private void ScrollTo(bool row, int index)
        {
            SheetView s = ActiveSheet;
            if (s == null)
            {
                return;
            }
            index = Math.Max(0, Math.Min(index, (row ? s.RowCount : s.ColumnCount) - 1));
            if (index != (row ? s.TopRow : s.LeftColumn))
            {
                if (m_Editor != null)
                {
                    EditMode = false;
                }
                if (row)
                {
                    s.TopRow = index;
                }
                else
                {
                    s.LeftColumn = index;
                }
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ActiveSheet != null)
            {
                ScrollTo(true, ActiveSheet.TopRow - e.Delta / 120 * 3);
            }
        }

        // 滚动使单元格整个落在视口内（放不下时让它在左上角）
        private void EnsureVisible(int r, int c)
        {
            SheetView s = ActiveSheet;
            LayoutView();
            int top = Math.Min(s.TopRow, r), left = Math.Min(s.LeftColumn, c);
            while (top < r && SheetRenderer.Offset(s, true, top, r + 1) > m_View.Height)
            {
                top++;
            }
            while (left < c && SheetRenderer.Offset(s, false, left, c + 1) > m_View.Width)
            {
                left++;
            }
            ScrollTo(true, top);
            ScrollTo(false, left);
        }
        #endregion

        #region 活动单元格与选区
        // 移动活动单元格（落在合并区时取其左上角），选区改为该格或该合并区
        internal void SetActiveCell(int r, int c)
        {
            SheetView s = ActiveSheet;
            CellRange span = s.GetSpan(r, c);
            r = span?.Row ?? r;
            c = span?.Column ?? c;
            s.ActiveRowIndex = r;
            s.ActiveColumnIndex = c;
            Select(span ?? new CellRange(r, c, 1, 1));
            EnsureVisible(r, c);
        }

        private void Select(CellRange range)
        {
            SheetView s = ActiveSheet;
            s.m_Selections.Clear();
            s.AddSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
            RaiseSelectionChanged(new SelectionChangedEventArgs(new SpreadView(this), range));
        }

        // 活动单元格到 (r, c) 的矩形区域（含两端所在的合并区）
        private CellRange Extent(int r, int c)
        {
            SheetView s = ActiveSheet;
            CellRange a = s.GetSpan(s.ActiveRowIndex, s.ActiveColumnIndex) ?? new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1);
            CellRange b = s.GetSpan(r, c) ?? new CellRange(r, c, 1, 1);
            int r0 = Math.Min(a.Row, b.Row), c0 = Math.Min(a.Column, b.Column);
            int r1 = Math.Max(a.Row + a.RowCount, b.Row + b.RowCount), c1 = Math.Max(a.Column + a.ColumnCount, b.Column + b.ColumnCount);
            return new CellRange(r0, c0, r1 - r0, c1 - c0);
        }

        // 活动行/列到第 i 行/列的整行选区（Column、ColumnCount 为 -1）或整列选区（Row、RowCount 为 -1）
        private CellRange HeaderRange(bool row, int i)
        {
            SheetView s = ActiveSheet;
            int from = row ? s.ActiveRowIndex : s.ActiveColumnIndex, lo = Math.Min(from, i), n = Math.Abs(i - from) + 1;
            return row ? new CellRange(lo, -1, n, -1) : new CellRange(-1, lo, -1, n);
        }
        #endregion

        #region 鼠标
        // 行头/列头上可拖动的分隔线：返回其左/上方的行列序号，没有时为 -1
        private int EdgeAt(int x, int y, out bool row)
        {
            SheetView s = ActiveSheet;
            row = x < m_View.Left && y >= m_View.Top;
            bool col = y < m_View.Top && x >= m_View.Left;
            if (s == null || !(row || col))
            {
                return -1;
            }
            int pos = row ? y - m_View.Top : x - m_View.Left, found = -1;
            float edge = 0;
            for (int i = row ? s.TopRow : s.LeftColumn; i < (row ? s.RowCount : s.ColumnCount) && edge <= pos + 3; i++)
            {
                float size = s.AxisSize(row, i);
                edge += size;
                if (size > 0 && Math.Abs(pos - edge) <= 3)
                {
                    found = i;
                }
            }
            bool resizable = found >= 0 && (s.Axis(row, found, false)?.Resizable ?? true) && (s.Axis(row, -1, false)?.Resizable ?? true);
            return resizable ? found : -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EditMode = false;
            Focus();
            LayoutView();
            SheetView s = ActiveSheet;
            int tab = m_TabRects.FindIndex(t => t.Contains(e.Location));
            if (tab >= 0 || s == null)
            {
                ActiveSheetIndex = tab >= 0 ? tab : ActiveSheetIndex;
                return;
            }
            bool rowEdge;
            int edge = EdgeAt(e.X, e.Y, out rowEdge);
            if (edge >= 0 && e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                m_Drag = rowEdge ? Drag.Row : Drag.Column;
                m_DragIndex = edge;
                m_DragFrom = rowEdge ? e.Y : e.X;
                m_DragSize = s.AxisSize(rowEdge, edge);
                return;
            }
            bool inCols = e.X >= m_View.Left && e.X < m_View.Right, inRows = e.Y >= m_View.Top && e.Y < m_View.Bottom;
            bool colHeader = inCols && e.Y < m_View.Top, rowHeader = inRows && e.X < m_View.Left;
            int r = inRows ? s.RowAt(e.Y - m_View.Top) : -1, c = inCols ? s.ColumnAt(e.X - m_View.Left) : -1;
            if (colHeader ? c < 0 : rowHeader ? r < 0 : r < 0 || c < 0)
            {
                return;
            }
            CellRange span = colHeader || rowHeader ? null : s.GetSpan(r, c);
            r = span?.Row ?? r;
            c = span?.Column ?? c;
            CellClickEventArgs args = new CellClickEventArgs(new SpreadView(this), colHeader ? 0 : r, rowHeader ? 0 : c, e.X, e.Y, e.Button, colHeader, rowHeader);
            if (e.Clicks >= 2)
            {
                RaiseCellDoubleClick(args);
                if (!colHeader && !rowHeader && e.Button == MouseButtons.Left)
                {
                    BeginEdit(null);
                }
                return;
            }
            RaiseCellClick(args);
            if (args.Cancel || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right))
            {
                return;
            }
            bool shift = (ModifierKeys & Keys.Shift) != 0;
            if (colHeader || rowHeader)
            {
                if (!shift)
                {
                    s.ActiveRowIndex = colHeader ? s.TopRow : r;
                    s.ActiveColumnIndex = colHeader ? c : s.LeftColumn;
                }
                m_Drag = e.Button != MouseButtons.Left ? Drag.None : colHeader ? Drag.SelectColumns : Drag.SelectRows;
                Select(HeaderRange(rowHeader, rowHeader ? r : c));
                return;
            }
            if (shift && e.Button == MouseButtons.Left)
            {
                Select(Extent(r, c));
                return;
            }
            // 右键点在选区内时选区不变，右键菜单作用于选中的单元格
            if (e.Button == MouseButtons.Right && s.m_Selections.Exists(cr => cr.Contains(r, c)))
            {
                return;
            }
            SetActiveCell(r, c);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            m_Drag = Drag.Select;
            if (s.EffectiveCellType(r, c) is CheckBoxCellType && s.IsCellEditable(r, c))
            {
                s.Cells[r, c].Value = !CheckBoxCellType.IsChecked(s.Cells[r, c].Value);
                RaiseButtonClicked(new EditorNotifyEventArgs(new SpreadView(this), null, r, c));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SheetView s = ActiveSheet;
            if (s == null)
            {
                return;
            }
            if (m_Drag == Drag.Column || m_Drag == Drag.Row)
            {
                float size = Math.Max(0, m_DragSize + (m_Drag == Drag.Row ? e.Y : e.X) - m_DragFrom);
                if (m_Drag == Drag.Row)
                {
                    s.Rows[m_DragIndex].Height = size;
                }
                else
                {
                    s.Columns[m_DragIndex].Width = size;
                }
            }
            else if (m_Drag != Drag.None)
            {
                int r = s.RowAt(Math.Max(0, Math.Min(e.Y, m_View.Bottom - 1) - m_View.Top));
                int c = s.ColumnAt(Math.Max(0, Math.Min(e.X, m_View.Right - 1) - m_View.Left));
                CellRange cur = s.SelectionCount == 1 ? s.GetSelection(0) : null;
                CellRange ext = m_Drag == Drag.SelectRows ? (r < 0 ? null : HeaderRange(true, r))
                    : m_Drag == Drag.SelectColumns ? (c < 0 ? null : HeaderRange(false, c)) : r < 0 || c < 0 ? null : Extent(r, c);
                if (ext != null && (cur == null || cur.Row != ext.Row || cur.Column != ext.Column || cur.RowCount != ext.RowCount || cur.ColumnCount != ext.ColumnCount))
                {
                    Select(ext);
                }
            }
            else
            {
                bool row;
                Cursor = EdgeAt(e.X, e.Y, out row) < 0 ? Cursors.Default : row ? Cursors.HSplit : Cursors.VSplit;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_Drag == Drag.Column)
            {
                RaiseColumnWidthChanged(m_DragIndex);
            }
            else if (m_Drag == Drag.Row)
            {
                RaiseRowHeightChanged(new RowHeightChangedEventArgs(new[] { m_DragIndex }));
            }
            m_Drag = Drag.None;
        }
        #endregion
    }
}
