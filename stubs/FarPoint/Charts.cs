// 替代品：FarPoint Spread 的图表 API（FarPoint.Win.Chart 与 SpreadChart），这里只保存数据；
// 序列的值可直接给出（AddRange），也可绑定到数据表的一列（DataSource + DataField），由绘制部分取用。
using System.Collections.Generic;
using System.Drawing;

namespace FarPoint.Win.Chart
{
    /// <summary>
    /// Only Diamond is declared here, while Spread's MarkerShape also has other marker shapes, such
    /// as circles and triangles.
    /// </summary>
    public enum MarkerShape { Diamond }
    public enum LegendPos { Right, Bottom }
    public enum AxisLocation { Minimum, Maximum }
    public enum IndexAxisType { Index, Text }

    // 值集合：直接的值或绑定的数据表列
    public class DataCollection<T> : List<T>
    {
        public object DataSource { get; set; }
        public string DataField { get; set; }
    }

    public abstract class Fill
    {
    }

    public class SolidFill : Fill
    {
        public SolidFill(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public abstract class Line
    {
    }

    public class SolidLine : Line
    {
        public SolidLine(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public abstract class PointMarker
    {
    }

    public class BuiltinMarker : PointMarker
    {
        public BuiltinMarker(MarkerShape shape, float size)
        {
            Shape = shape;
            Size = size;
        }

        public MarkerShape Shape { get; }
        public float Size { get; }
    }

    public class Stripe
    {
        public Stripe()
        {
        }

        public Stripe(double start, double end, Fill fill)
        {
            Start = start;
            End = end;
            Fill = fill;
        }

        public double Start { get; }
        public double End { get; }
        public Fill Fill { get; }
    }

    public abstract class Axis
    {
        public int AxisId { get; set; }
        public AxisLocation Location { get; set; }
        public float LabelRotationAngle { get; set; }
        public List<Stripe> Stripes { get; } = new List<Stripe>();
    }

    public class ValueAxis : Axis
    {
        public bool AutoMinorUnit { get; set; } = true;
    }

    public class IndexAxis : Axis
    {
        public IndexAxisType AxisType { get; set; }
    }

    public abstract class Series
    {
        public string SeriesName { get; set; }
        public int YAxisId { get; set; }
    }

    public class BarSeries : Series
    {
        public DataCollection<double> Values { get; } = new DataCollection<double>();
        public DataCollection<string> CategoryNames { get; } = new DataCollection<string>();
    }

    public class LineSeries : BarSeries
    {
        public Line PointBorder { get; set; }
        public Fill PointFill { get; set; }
        public PointMarker PointMarker { get; set; }
    }

    public class StackedBarSeries : Series
    {
        public List<BarSeries> Series { get; } = new List<BarSeries>();
    }

    public class XYPointSeries : Series
    {
        public DataCollection<double> XValues { get; } = new DataCollection<double>();
        public DataCollection<double> YValues { get; } = new DataCollection<double>();
        public Line PointBorder { get; set; }
        public Fill PointFill { get; set; }
        public PointMarker PointMarker { get; set; }
    }

    public class XYLineSeries : XYPointSeries
    {
        public Line LineBorder { get; set; }
        public Fill LineFill { get; set; }
    }

    public class XYBubbleSeries : XYPointSeries
    {
    }

    public class XYZPointSeries : XYPointSeries
    {
        public DataCollection<double> ZValues { get; } = new DataCollection<double>();
    }

    // 区域的位置、大小按图表大小的比例（0~1）给出
    public abstract class Area
    {
        public PointF Location { get; set; }
        public SizeF Size { get; set; } = new SizeF(1, 1);
        public float AlignmentX { get; set; }
        public float AlignmentY { get; set; }
    }

    public abstract class PlotArea : Area
    {
        public List<Series> Series { get; } = new List<Series>();
    }

    public class YPlotArea : PlotArea
    {
        public YPlotArea()
        {
            YAxes.Add(new ValueAxis());
        }

        public IndexAxis XAxis { get; set; } = new IndexAxis();
        public List<ValueAxis> YAxes { get; } = new List<ValueAxis>();
    }

    public class XYPlotArea : PlotArea
    {
    }

    public class XYZPlotArea : PlotArea
    {
        public XYZPlotArea()
        {
            ZAxes.Add(new ValueAxis());
        }

        public List<ValueAxis> ZAxes { get; } = new List<ValueAxis>();
    }

    public class LabelArea : Area
    {
        public string Text { get; set; }
    }

    public class LegendArea : Area
    {
        public bool Vertical { get; set; } = true;
        public LegendPos LegendPos { get; set; }
    }

    public class ChartModel
    {
        public List<PlotArea> PlotAreas { get; } = new List<PlotArea>();
        public List<LabelArea> LabelAreas { get; } = new List<LabelArea>();
        public List<LegendArea> LegendAreas { get; } = new List<LegendArea>();
    }
}

namespace FarPoint.Win.Spread.Chart
{
    // 放在表上的图表（像素位置和大小）
    public class SpreadChart
    {
        public Size Size { get; set; }
        public Point Location { get; set; }
        public FarPoint.Win.Chart.ChartModel Model { get; set; }
    }
}
