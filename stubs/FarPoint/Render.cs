// 替代品：FarPoint Spread 的单元格绘制（屏幕显示与打印共用的绘制例程）。
// 坐标约定：origin 是块左上角单元格 (row, column) 的左上角；尺寸 = 行高/列宽 × zoom（隐藏行列为 0）；
// 网格线和边框画在单元格右/下边缘的最后一个像素上（左/上边框画在左/上邻格的那条线上）。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Chart;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    internal static class SheetRenderer
    {
        internal static readonly Color HeaderBack = Color.FromArgb(236, 236, 236), HeaderLine = Color.FromArgb(160, 160, 160);

        // 第 from 行/列左上角到第 to 行/列左上角的距离（未缩放，to < from 时为负）
        internal static float Offset(SheetView s, bool row, int from, int to)
        {
            float d = 0;
            for (int i = Math.Min(from, to); i < Math.Max(from, to); i++)
            {
                d += s.AxisSize(row, i);
            }
            return to >= from ? d : -d;
        }

        // 区域 cr 在以 (row, column) 为 origin 的块中的像素矩形
        internal static Rectangle RangeRect(SheetView s, CellRange cr, int row, int column, PointF origin, float zoom)
        {
            Func<bool, int, int, float> edge = (r, from, i) => (r ? origin.Y : origin.X) + Offset(s, r, from, i) * zoom;
            return Rectangle.FromLTRB(Round(edge(false, column, cr.Column)), Round(edge(true, row, cr.Row)),
                Round(edge(false, column, cr.Column + cr.ColumnCount)), Round(edge(true, row, cr.Row + cr.RowCount)));
        }

        private static int Round(float v) { return (int)Math.Round(v); }

        internal static void PaintCells(Graphics g, SheetView sheet, int row, int column, int rowCount, int columnCount, PointF origin, float zoom, bool showGridLines, bool printing)
        {
            int row2 = Math.Min(row + rowCount, sheet.RowCount), col2 = Math.Min(column + columnCount, sheet.ColumnCount);
            if (row2 <= row || col2 <= column)
            {
                return;
            }
            Rectangle block = RangeRect(sheet, new CellRange(row, column, row2 - row, col2 - column), row, column, origin, zoom);
            List<CellRange> spans = sheet.m_Spans.FindAll(s => s.Intersects(row, column, row2 - row, col2 - column));
            var items = new List<KeyValuePair<CellRange, Rectangle>>();
            // 累加未缩放的尺寸再乘 zoom，与 RangeRect 的算法一致，合并区与相邻格的边严格对齐
            float uy = 0;
            for (int r = row; r < row2; uy += sheet.AxisSize(true, r++))
            {
                float ux = 0;
                for (int c = column; c < col2; ux += sheet.AxisSize(false, c++))
                {
                    // 合并区只在它落在块内的第一格处画一次
                    CellRange cr = spans.Find(s => s.Contains(r, c));
                    if (cr != null && (r != Math.Max(cr.Row, row) || c != Math.Max(cr.Column, column)))
                    {
                        continue;
                    }
                    Rectangle rect = cr != null ? RangeRect(sheet, cr, row, column, origin, zoom)
                        : Rectangle.FromLTRB(Round(origin.X + ux * zoom), Round(origin.Y + uy * zoom),
                            Round(origin.X + (ux + sheet.AxisSize(false, c)) * zoom), Round(origin.Y + (uy + sheet.AxisSize(true, r)) * zoom));
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        items.Add(new KeyValuePair<CellRange, Rectangle>(cr ?? new CellRange(r, c, 1, 1), rect));
                    }
                }
            }
            // 裁剪都在调用方已有的裁剪区内再收窄
            GraphicsState state = g.Save();
            g.IntersectClip(block);
            foreach (var it in items)
            {
                GraphicsState cell = g.Save();
                g.IntersectClip(it.Value);
                PaintCell(g, sheet, it.Key, it.Value, zoom, printing);
                g.Restore(cell);
            }
            if (showGridLines)
            {
                PaintGridLines(g, sheet, items, zoom);
            }
            g.Restore(state);
            // 边框与活动单元格框可压在块左/上外侧的那条线上
            state = g.Save();
            g.IntersectClip(Rectangle.FromLTRB(block.Left - 2, block.Top - 2, block.Right, block.Bottom));
            foreach (var it in items)
            {
                PaintBorder(g, sheet.GetStyleInfo(it.Key.Row, it.Key.Column).Border, it.Value, zoom);
            }
            GraphicsState floating = g.Save();
            g.IntersectClip(block);
            PaintFloating(g, sheet, row, column, origin, zoom, block);
            g.Restore(floating);
            if (!printing && sheet.ActiveCell != null)
            {
                CellRange a = sheet.GetSpan(sheet.ActiveRowIndex, sheet.ActiveColumnIndex) ?? new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1);
                Rectangle ar = RangeRect(sheet, a, row, column, origin, zoom);
                using (Pen pen = new Pen(Color.FromArgb(33, 115, 70), 2))
                {
                    g.DrawRectangle(pen, Rectangle.FromLTRB(ar.Left, ar.Top, ar.Right - 1, ar.Bottom - 1));
                }
            }
            g.Restore(state);
        }

        // 背景、值（经单元格类型）、选中色；表保护时锁定且无背景色的格用 LockBackColor（打印时不用）
        private static void PaintCell(Graphics g, SheetView sheet, CellRange cr, Rectangle rect, float zoom, bool printing)
        {
            StyleInfo st = sheet.GetStyleInfo(cr.Row, cr.Column);
            Appearance a = new Appearance(st);
            bool locked = sheet.Protect && st.Locked;
            if (!printing && locked && st.BackColor.IsEmpty && !sheet.LockBackColor.IsEmpty)
            {
                a.BackColor = sheet.LockBackColor;
            }
            bool selected = !printing && !cr.Contains(sheet.ActiveRowIndex, sheet.ActiveColumnIndex)
                && sheet.m_Selections.Exists(s => s.Intersects(cr.Row, cr.Column, cr.RowCount, cr.ColumnCount));
            sheet.EffectiveCellType(cr.Row, cr.Column).PaintCell(g, rect, a, sheet.Data(cr.Row, cr.Column, false)?.Value, selected, locked, zoom);
        }

        private static void PaintGridLines(Graphics g, SheetView sheet, List<KeyValuePair<CellRange, Rectangle>> items, float zoom)
        {
            GridLine h = sheet.HorizontalGridLine, v = sheet.VerticalGridLine;
            using (Pen hp = new Pen(h.Color, Math.Max(1, h.Width * zoom)))
            using (Pen vp = new Pen(v.Color, Math.Max(1, v.Width * zoom)))
            {
                foreach (var it in items)
                {
                    Rectangle r = it.Value;
                    if (h.Type != GridLineType.None)
                    {
                        g.DrawLine(hp, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    }
                    if (v.Type != GridLineType.None)
                    {
                        g.DrawLine(vp, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    }
                }
            }
        }

        // 边框四边画在单元格四周的网格线位置上
        internal static void PaintBorder(Graphics g, ComplexBorder b, Rectangle r, float zoom)
        {
            if (b == null)
            {
                return;
            }
            int x0 = r.Left - 1, y0 = r.Top - 1, x1 = r.Right - 1, y1 = r.Bottom - 1;
            Side(g, b.Left, x0, y0, x0, y1, zoom);
            Side(g, b.Top, x0, y0, x1, y0, zoom);
            Side(g, b.Right, x1, y0, x1, y1, zoom);
            Side(g, b.Bottom, x0, y1, x1, y1, zoom);
        }

        private static void Side(Graphics g, ComplexBorderSide s, int x0, int y0, int x1, int y1, float zoom)
        {
            if (s == null || s.Width <= 0 || s.Color.IsEmpty)
            {
                return;
            }
            using (Pen pen = new Pen(s.Color, Math.Max(1, s.Width * zoom)) { DashStyle = s.DashStyle })
            {
                // 粗线两端各延长半个线宽，使四角闭合
                int e = (int)(pen.Width / 2);
                g.DrawLine(pen, x0 - (x0 == x1 ? 0 : e), y0 - (y0 == y1 ? 0 : e), x1 + (x0 == x1 ? 0 : e), y1 + (y0 == y1 ? 0 : e));
            }
        }

        // 浮动图片与图表：位置是相对 A1 左上角的像素，换算到块内
        private static void PaintFloating(Graphics g, SheetView sheet, int row, int column, PointF origin, float zoom, Rectangle block)
        {
            float bx = Offset(sheet, false, 0, column), by = Offset(sheet, true, 0, row);
            Func<Point, Size, RectangleF> place = (p, sz) => new RectangleF(origin.X + (p.X - bx) * zoom, origin.Y + (p.Y - by) * zoom, sz.Width * zoom, sz.Height * zoom);
            foreach (PictureShape p in sheet.DrawingContainer.ContainedObjects)
            {
                RectangleF r = place(p.Location, p.Size);
                if (p.Picture != null && r.IntersectsWith(block))
                {
                    g.DrawImage(p.Picture, r);
                }
            }
            foreach (SpreadChart ch in sheet.Charts)
            {
                RectangleF r = place(ch.Location, ch.Size);
                if (r.IntersectsWith(block))
                {
                    ChartRenderer.Paint(g, ch, r, zoom);
                }
            }
        }

        // 行头画在 origin 左侧，列头画在 origin 上方（两者都画时含左上角）
        internal static void PaintHeaders(Graphics g, SheetView sheet, int row, int column, int rowCount, int columnCount, PointF origin, float zoom, bool rowHeader, bool columnHeader)
        {
            int row2 = Math.Min(row + rowCount, sheet.RowCount), col2 = Math.Min(column + columnCount, sheet.ColumnCount);
            SheetView rh = sheet.RowHeader.m_Model, chm = sheet.ColumnHeader.m_Model;
            float w = rh.AxisSize(false, 0) * zoom, h = chm.AxisSize(true, 0) * zoom;
            if (columnHeader)
            {
                float x = origin.X;
                for (int c = column; c < col2; x += sheet.AxisSize(false, c++) * zoom)
                {
                    string label = chm.GetText(0, c);
                    label = label.Length > 0 ? label : sheet.Axis(false, c, false)?.Label
                        ?? (sheet.ReferenceStyle == ReferenceStyle.R1C1 ? (c + 1).ToString() : NameBox.ColumnName(c));
                    HeaderCell(g, chm.GetStyleInfo(0, c), label, new RectangleF(x, origin.Y - h, sheet.AxisSize(false, c) * zoom, h), zoom);
                }
            }
            if (rowHeader)
            {
                float y = origin.Y;
                for (int r = row; r < row2; y += sheet.AxisSize(true, r++) * zoom)
                {
                    string label = rh.GetText(r, 0);
                    HeaderCell(g, rh.GetStyleInfo(r, 0), label.Length > 0 ? label : (r + 1).ToString(), new RectangleF(origin.X - w, y, w, sheet.AxisSize(true, r) * zoom), zoom);
                }
            }
            if (rowHeader && columnHeader)
            {
                HeaderCell(g, sheet.SheetCornerStyle, string.Empty, new RectangleF(origin.X - w, origin.Y - h, w, h), zoom);
            }
        }

        private static void HeaderCell(Graphics g, StyleInfo st, string text, RectangleF rf, float zoom)
        {
            Rectangle r = Rectangle.FromLTRB(Round(rf.Left), Round(rf.Top), Round(rf.Right), Round(rf.Bottom));
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Appearance a = new Appearance(st);
            a.BackColor = st.BackColor.IsEmpty ? HeaderBack : st.BackColor;
            a.HorizontalAlignment = st.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Center : st.HorizontalAlignment;
            GraphicsState state = g.Save();
            g.IntersectClip(r);
            GeneralCellType.Default.PaintCell(g, r, a, text, false, false, zoom);
            using (Pen pen = new Pen(HeaderLine))
            {
                g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            g.Restore(state);
        }
    }
}
