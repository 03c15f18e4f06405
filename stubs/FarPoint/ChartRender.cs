// 替代品：FarPoint Spread 表上图表的绘制，只画朴素的样子：边框、坐标轴与刻度、
// 折线/柱形/散点序列、标题文字和图例文字（不画次坐标轴、条带、气泡大小、Z 轴）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using FarPoint.Win.Chart;
using FarPoint.Win.Spread.Chart;

namespace FarPoint.Win.Spread
{
    internal static class ChartRenderer
    {
        private static readonly Color[] s_Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.Purple, Color.Teal, Color.Crimson, Color.Gray };

        internal static void Paint(Graphics g, SpreadChart chart, RectangleF r, float zoom)
        {
            GraphicsState state = g.Save();
            g.IntersectClip(r);
            g.FillRectangle(Brushes.White, r);
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
            ChartModel m = chart.Model;
            if (m != null)
            {
                List<Series> all = m.PlotAreas.SelectMany(p => p.Series).SelectMany(s => s is StackedBarSeries ? ((StackedBarSeries)s).Series.Cast<Series>() : new[] { s }).ToList();
                using (Font font = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9 * zoom))
                {
                    foreach (PlotArea p in m.PlotAreas)
                    {
                        PaintPlot(g, p, Place(r, p), font, s => ColorOf(s, all.IndexOf(s)));
                    }
                    foreach (LabelArea l in m.LabelAreas)
                    {
                        SizeF sz = g.MeasureString(l.Text ?? string.Empty, font);
                        g.DrawString(l.Text, font, Brushes.Black, Anchor(r, l, sz));
                    }
                    foreach (LegendArea l in m.LegendAreas)
                    {
                        PaintLegend(g, r, l, all, font);
                    }
                }
            }
            g.Restore(state);
        }

        private static RectangleF Place(RectangleF r, Area a)
        {
            return new RectangleF(r.X + a.Location.X * r.Width, r.Y + a.Location.Y * r.Height, a.Size.Width * r.Width, a.Size.Height * r.Height);
        }

        // 区域按 Location 定位，Alignment 给出内容在该点的对齐比例
        private static PointF Anchor(RectangleF r, Area a, SizeF sz)
        {
            return new PointF(r.X + a.Location.X * r.Width - a.AlignmentX * sz.Width, r.Y + a.Location.Y * r.Height - a.AlignmentY * sz.Height);
        }

        private static Color ColorOf(Series s, int i)
        {
            Line line = (s as XYLineSeries)?.LineBorder ?? (s as LineSeries)?.PointBorder ?? (s as XYPointSeries)?.PointBorder;
            Fill fill = (s as LineSeries)?.PointFill ?? (s as XYPointSeries)?.PointFill;
            return (line as SolidLine)?.Color ?? (fill as SolidFill)?.Color ?? s_Palette[Math.Max(i, 0) % s_Palette.Length];
        }

        // 直接给出的值，或绑定的数据表/视图的 DataField 列
        private static List<T> Data<T>(DataCollection<T> dc, Func<object, T> convert)
        {
            IEnumerable src = dc.DataSource is IListSource ? ((IListSource)dc.DataSource).GetList() : dc.DataSource as IEnumerable;
            if (src == null || string.IsNullOrEmpty(dc.DataField))
            {
                return dc;
            }
            var list = new List<T>();
            foreach (object o in src)
            {
                object v = o is DataRowView ? ((DataRowView)o)[dc.DataField] : o is DataRow ? ((DataRow)o)[dc.DataField] : o;
                list.Add(convert(v is DBNull ? null : v));
            }
            return list;
        }

        // 保存用：绑定的值集合取出其列的值，其余列表原样
        internal static IList Values(IList list)
        {
            return list is DataCollection<double> ? Numbers((DataCollection<double>)list) : list is DataCollection<string> ? (IList)Names((DataCollection<string>)list) : list;
        }

        private static List<double> Numbers(DataCollection<double> dc)
        {
            return Data(dc, v => v == null ? double.NaN : Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        private static List<string> Names(DataCollection<string> dc)
        {
            return Data(dc, o => Convert.ToString(o));
        }

        private static void PaintPlot(Graphics g, PlotArea p, RectangleF area, Font font, Func<Series, Color> color)
        {
            bool xy = !(p is YPlotArea);
            var points = new List<KeyValuePair<Series, PointF[]>>();   // XY：原始 (x, y)；Y：(类别序号, y)
            var bars = new List<Series>();
            List<string> categories = new List<string>();
            foreach (Series s in p.Series)
            {
                if (s is XYPointSeries)
                {
                    List<double> xv = Numbers(((XYPointSeries)s).XValues), yv = Numbers(((XYPointSeries)s).YValues);
                    points.Add(new KeyValuePair<Series, PointF[]>(s, Enumerable.Range(0, Math.Min(xv.Count, yv.Count)).Select(i => new PointF((float)xv[i], (float)yv[i])).ToArray()));
                }
                else if (s is BarSeries)
                {
                    List<double> v = Numbers(((BarSeries)s).Values);
                    List<string> names = Names(((BarSeries)s).CategoryNames);
                    categories = names.Count > categories.Count ? names : categories;
                    if (s is LineSeries)
                    {
                        points.Add(new KeyValuePair<Series, PointF[]>(s, v.Select((d, i) => new PointF(i, (float)d)).ToArray()));
                    }
                    else
                    {
                        bars.Add(s);
                    }
                }
                else if (s is StackedBarSeries)
                {
                    bars.Add(s);
                }
            }
            // 每个柱形序列（堆积时为每层累计）在各类别的底与顶
            var stacks = bars.Select(s => (s is StackedBarSeries ? ((StackedBarSeries)s).Series : new List<BarSeries> { (BarSeries)s }).Select(b => Numbers(b.Values)).ToList()).ToList();
            int n = Math.Max(categories.Count, Math.Max(points.Where(kv => kv.Key is LineSeries).Select(kv => kv.Value.Length).DefaultIfEmpty(0).Max(),
                stacks.SelectMany(st => st).Select(v => v.Count).DefaultIfEmpty(0).Max()));
            var ys = points.SelectMany(kv => kv.Value).Select(pt => (double)pt.Y).Concat(stacks.SelectMany(st => Enumerable.Range(0, n).Select(i => st.Sum(v => i < v.Count && !double.IsNaN(v[i]) ? v[i] : 0)))).Where(d => !double.IsNaN(d)).ToList();
            if (bars.Count > 0)
            {
                ys.Add(0);
            }
            double[] yr = Nice(ys), xr = xy ? Nice(points.SelectMany(kv => kv.Value).Select(pt => (double)pt.X).ToList()) : null;
            float lw = g.MeasureString("-0000.0", font).Width, fh = font.GetHeight(g);
            RectangleF d = RectangleF.FromLTRB(area.Left + lw, area.Top + fh / 2, area.Right - 4, area.Bottom - fh - 4);
            if (d.Width <= 0 || d.Height <= 0)
            {
                return;
            }
            Func<double, float> Y = v => (float)(d.Bottom - (v - yr[0]) / (yr[1] - yr[0]) * d.Height);
            Func<double, float> X = v => xy ? (float)(d.Left + (v - xr[0]) / (xr[1] - xr[0]) * d.Width) : d.Left + ((float)v + 0.5f) * d.Width / Math.Max(n, 1);
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (double v = yr[0]; v <= yr[1] + yr[2] / 2; v += yr[2])
                {
                    g.DrawLine(Pens.Gainsboro, d.Left, Y(v), d.Right, Y(v));
                    g.DrawString(Label(v), font, Brushes.Black, new RectangleF(area.Left, Y(v) - fh / 2, lw - 3, fh), right);
                }
                for (int i = 0; xy && i <= Math.Round((xr[1] - xr[0]) / xr[2]); i++)
                {
                    g.DrawString(Label(xr[0] + i * xr[2]), font, Brushes.Black, X(xr[0] + i * xr[2]), d.Bottom + 2, center);
                }
                for (int i = 0; !xy && i < n; i++)
                {
                    g.DrawString(i < categories.Count ? categories[i] : (i + 1).ToString(), font, Brushes.Black, X(i), d.Bottom + 2, center);
                }
            }
            g.DrawLine(Pens.Black, d.Left, d.Top, d.Left, d.Bottom);
            g.DrawLine(Pens.Black, d.Left, d.Bottom, d.Right, d.Bottom);
            float slot = d.Width / Math.Max(n, 1), bw = slot * 0.7f / Math.Max(bars.Count, 1);
            for (int k = 0; k < stacks.Count; k++)
            {
                double[] baseLine = new double[n];
                List<BarSeries> layers = bars[k] is StackedBarSeries ? ((StackedBarSeries)bars[k]).Series : new List<BarSeries> { (BarSeries)bars[k] };
                for (int j = 0; j < layers.Count; j++)
                {
                    using (SolidBrush b = new SolidBrush(color(layers[j])))
                    {
                        for (int i = 0; i < Math.Min(n, stacks[k][j].Count); i++)
                        {
                            double v = double.IsNaN(stacks[k][j][i]) ? 0 : stacks[k][j][i];
                            float top = Y(Math.Max(baseLine[i], baseLine[i] + v)), bottom = Y(Math.Min(baseLine[i], baseLine[i] + v));
                            g.FillRectangle(b, d.Left + i * slot + slot * 0.15f + k * bw, top, bw, bottom - top);
                            baseLine[i] += v;
                        }
                    }
                }
            }
            foreach (var kv in points)
            {
                PointF[] pts = kv.Value.Where(pt => !float.IsNaN(pt.Y)).Select(pt => new PointF(X(pt.X), Y(pt.Y))).ToArray();
                using (Pen pen = new Pen(color(kv.Key), 1.5f))
                using (SolidBrush b = new SolidBrush((((kv.Key as LineSeries)?.PointFill ?? (kv.Key as XYPointSeries)?.PointFill) as SolidFill)?.Color ?? color(kv.Key)))
                {
                    if ((kv.Key is LineSeries || kv.Key is XYLineSeries) && pts.Length > 1)
                    {
                        g.DrawLines(pen, pts);
                    }
                    float ms = ((kv.Key as LineSeries)?.PointMarker ?? (kv.Key as XYPointSeries)?.PointMarker) is BuiltinMarker bm ? bm.Size : kv.Key is XYPointSeries ? 4 : 0;
                    foreach (PointF pt in pts.Where(pt => ms > 0))
                    {
                        g.FillPolygon(b, new[] { new PointF(pt.X, pt.Y - ms), new PointF(pt.X + ms, pt.Y), new PointF(pt.X, pt.Y + ms), new PointF(pt.X - ms, pt.Y) });
                    }
                }
            }
        }

        // 坐标范围取“整”的刻度：返回 {下限, 上限, 步长}
        private static double[] Nice(List<double> values)
        {
            double lo = values.Count > 0 ? values.Min() : 0, hi = values.Count > 0 ? values.Max() : 1;
            if (hi - lo < 1e-9)
            {
                lo -= 1;
                hi += 1;
            }
            double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            double step = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
            return new[] { Math.Floor(lo / step) * step, Math.Ceiling(hi / step) * step, step };
        }

        private static string Label(double v)
        {
            return Math.Round(v, 6).ToString("G6", CultureInfo.CurrentCulture);
        }

        // 图例：色块 + 序列名，Vertical 时逐行排，否则横排；未给位置时按 LegendPos 放在右侧或底部
        private static void PaintLegend(Graphics g, RectangleF r, LegendArea l, List<Series> all, Font font)
        {
            float fh = font.GetHeight(g);
            string[] names = all.Select((s, i) => s.SeriesName ?? "Series " + i).ToArray();
            float[] widths = names.Select(t => g.MeasureString(t, font).Width + fh + 8).ToArray();
            SizeF sz = l.Vertical ? new SizeF(widths.DefaultIfEmpty(0).Max(), fh * names.Length) : new SizeF(widths.Sum(), fh);
            LegendArea at = l;
            if (l.Location.IsEmpty)
            {
                bool bottom = l.LegendPos == LegendPos.Bottom;
                at = new LegendArea { Location = bottom ? new PointF(0.5f, 0.98f) : new PointF(0.98f, 0.5f), AlignmentX = bottom ? 0.5f : 1, AlignmentY = bottom ? 1 : 0.5f };
            }
            PointF p = Anchor(r, at, sz);
            for (int i = 0; i < names.Length; i++)
            {
                using (SolidBrush b = new SolidBrush(ColorOf(all[i], i)))
                {
                    g.FillRectangle(b, p.X + 2, p.Y + fh * 0.2f, fh * 0.6f, fh * 0.6f);
                }
                g.DrawString(names[i], font, Brushes.Black, p.X + fh + 2, p.Y);
                if (l.Vertical)
                {
                    p.Y += fh;
                }
                else
                {
                    p.X += widths[i];
                }
            }
        }
    }
}
