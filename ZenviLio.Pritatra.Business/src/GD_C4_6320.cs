/*
 * Turns a spreadsheet of repeated elevation surveys into settlement figures and charts. The
 * constructor reads the positions of the survey rows and of the elevation and settlement columns
 * from keyed rows and columns of the active sheet, and the calculation and charting methods work
 * from those stored indices. Change recomputes one row's settlement cells from its five elevations
 * when it is handed a change event for a height cell inside the survey block. ShowChartSingle and
 * ShowChartTotal read those results back from the first sheet through GetCategoryDatatable and
 * GetValueDatatable. Each then rebuilds one chart sheet, at position 1 and position 2, and
 * RemoveSheet tidies the sheets afterwards.
 */
using FarPoint.Win.Chart;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Chart;
using FarPoint.Win.Spread.DrawingSpace;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// Bound to one spread control for its whole life. All reads come from sheet 0, while the
    /// settlement results that Change writes go to whichever sheet is active at the time.
    /// </summary>
    public class GD_C4_6320
    {
        #region [ Constructor ] ============================
        /// <summary>
        /// Resolves every stored index once, from the sheet that is active at construction time. A
        /// later change to the sheet layout is not picked up unless the public setters are used or
        /// a new instance is built.
        /// </summary>
        public GD_C4_6320(FarPoint.Win.Spread.FpSpread Spread)
        {
            m_Spread = Spread;
            //0号下沉观测表 开始行
            if (m_Spread.ActiveSheet.Rows["8,GD-C4-6320,Height0StartRowIndex"] != null)
            {
                // Each lookup is guarded by a null test, so a missing key leaves its property at
                // the int default of 0 instead of throwing. For example, if neither row key
                // exists, both bounds stay 0 and the chart loops scan only row 0.
                this.Height0_StartRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C4-6320,Height0StartRowIndex"].Index;
            }
            //0号下沉观测表 结束行
            if (m_Spread.ActiveSheet.Rows["8,GD-C4-6320,Height0EndRowIndex"] != null)
            {
                this.Height0_EndRowIndex = m_Spread.ActiveSheet.Rows["8,GD-C4-6320,Height0EndRowIndex"].Index;
            }
            //高程(m) 初始高程
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height0ColumnIndex"] != null)
            {
                // Column keys follow the same pattern as the row keys. The five height columns are
                // the inputs Change watches, and the seven Down and TotalDown columns are its
                // outputs.
                this.Height0_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height0ColumnIndex"].Index;
            }
            //高程(m) 第一次观测
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height1ColumnIndex"] != null)
            {
                this.Height1_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height1ColumnIndex"].Index;
            }
            //高程(m) 第二次观测
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height2ColumnIndex"] != null)
            {
                this.Height2_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height2ColumnIndex"].Index;
            }
            //高程(m) 第三次观测
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height3ColumnIndex"] != null)
            {
                this.Height3_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height3ColumnIndex"].Index;
            }
            //高程(m) 第四次观测
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height4ColumnIndex"] != null)
            {
                this.Height4_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Height4ColumnIndex"].Index;
            }
            //下沉量(mm) 本次 0-1
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down1ColumnIndex"] != null)
            {
                this.Down1_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down1ColumnIndex"].Index;
            }
            //下沉量(mm) 本次 1-2
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down2ColumnIndex"] != null)
            {
                this.Down2_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down2ColumnIndex"].Index;
            }
            //下沉量(mm) 本次 2-3
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down3ColumnIndex"] != null)
            {
                this.Down3_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down3ColumnIndex"].Index;
            }
            //下沉量(mm) 本次 3-4
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down4ColumnIndex"] != null)
            {
                this.Down4_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,Down4ColumnIndex"].Index;
            }
            //下沉量(mm) 累计 0-2
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown1ColumnIndex"] != null)
            {
                // TotalDown1 to TotalDown3 hold cumulative settlement against the initial survey
                // for surveys 2, 3 and 4. Survey 1's cumulative value equals Down1, which is why
                // there is no separate column for it.
                this.TotalDown1_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown1ColumnIndex"].Index;
            }
            //下沉量(mm) 累计 0-3
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown2ColumnIndex"] != null)
            {
                this.TotalDown2_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown2ColumnIndex"].Index;
            }
            //下沉量(mm) 累计 0-4
            if (m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown3ColumnIndex"] != null)
            {
                this.TotalDown3_ColumnIndex = m_Spread.ActiveSheet.Columns["8,GD-C4-6320,TotalDown3ColumnIndex"].Index;
            }
        }
        #endregion
        #region [ 变量 - private ] =========================
        /// <summary>
        /// 工作spread对象
        /// </summary>
        FarPoint.Win.Spread.FpSpread m_Spread = null;
        #endregion

        #region [ 使用 - public ] =========================
        /// <summary>
        /// 获取日期行
        /// </summary>
        /// <returns></returns>
        public DataTable GetCategoryDatatable()
        {
            // Builds a one-column table of five date strings, one per survey from the initial one
            // through the fourth, in the order the line series plots them. A missing or empty date
            // cell contributes an empty string, so the category count stays at five.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "日期";
            dt.Columns.Add(dc);
            DataRow dr = dt.NewRow();
            // Each tag is composed from a fixed prefix, the form code and the field name. For
            // example, the second row reads the cell keyed "6,GD-C4-6320,Date1".
            dr[0] = GetDatetime(string.Format("6,{0},{1}", "GD-C4-6320", "Height0DateCell"));
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime(string.Format("6,{0},{1}", "GD-C4-6320", "Date1"));
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime(string.Format("6,{0},{1}", "GD-C4-6320", "Date2"));
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime(string.Format("6,{0},{1}", "GD-C4-6320", "Date3"));
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime(string.Format("6,{0},{1}", "GD-C4-6320", "Date4"));
            dt.Rows.Add(dr);

            // A fresh table is built on every call, so each chart series gets its own category
            // source.
            return dt;
        }
        /// <summary>
        /// 获取数据值
        /// </summary>
        /// <param name="rowindex"></param>
        /// <returns></returns>
        public DataTable GetValueDatatable(int rowindex)
        {
            // Returns five rows for the given sheet row, with a date text in column 0 and a
            // settlement value in column 1. The charts bind only column 1 as their values.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "值";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "日期";
            dt.Columns.Add(dc);
            DataRow dr = dt.NewRow();
            dr[0] = GetDatetime("Height0DateCell");
            // The initial survey is pinned at 0, so every curve starts from zero settlement.
            dr[1] = 0;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime("Date1");
            // Point 1 is Down1 (initial minus first survey) and points 2 to 4 are the cumulative
            // TotalDown columns, so the series shows cumulative settlement rather than
            // per-interval change. For example, heights 100.000, 99.995 and 99.990 give Down1 5.00
            // and TotalDown1 10.00, which plot as 0, 5, 10.
            dr[1] = GetCellValue(rowindex, Down1_ColumnIndex);
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime("Date2");
            dr[1] = GetCellValue(rowindex, TotalDown1_ColumnIndex);
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime("Date3");
            dr[1] = GetCellValue(rowindex, TotalDown2_ColumnIndex);
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = GetDatetime("Date4");
            // GetCellValue rounds each value to a whole number and returns 0 for an empty cell, so
            // a survey not yet taken plots as 0 rather than as a gap.
            dr[1] = GetCellValue(rowindex, TotalDown3_ColumnIndex);
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// 主函数-绘制每个点每5期数据
        /// </summary>
        public void ShowChartSingle()
        {
            // Any earlier single-point sheet is dropped and a fresh one is inserted at index 1, so
            // repeated calls never stack duplicate charts. The rest of the method addresses this
            // sheet as Sheets[1] and relies on that position.
            SheetView sv = m_Spread.Sheets.Find("测点沉降曲线图(单例)");
            if (sv != null)
            {
                m_Spread.Sheets.Remove(sv);
            }
            sv = new SheetView();
            sv.SheetName = "测点沉降曲线图(单例)";
            m_Spread.Sheets.Insert(1,sv);
            int charthigh = 0;
            // Scans the survey rows inclusively on sheet 0, which stays at index 0 after the
            // insert. charthigh counts only the rows that actually get a chart and numbers their
            // labels.
            for (int i = this.Height0_StartRowIndex; i <= this.Height0_EndRowIndex; i++)
            {
                // Each point gets its own model and plot area, unlike ShowChartTotal, which shares
                // one plot for all series.
                FarPoint.Win.Chart.ChartModel model = new FarPoint.Win.Chart.ChartModel();
                FarPoint.Win.Chart.YPlotArea plot = new FarPoint.Win.Chart.YPlotArea();

                // A row counts as a measuring point only when column 2 on sheet 0 shows text. The
                // skip happens before charthigh is raised, so labels stay consecutive: with rows
                // 10 and 12 filled and row 11 empty, the points are numbered 1 and 2.
                if (string.Empty == m_Spread.Sheets[0].Cells[i, 2].Text)
                {
                    //空测点,不处理
                    continue;
                }
                charthigh++;
                DataTable Categorydatatable = GetCategoryDatatable();
                DataTable ValueDatatable = GetValueDatatable(i);

                //前后沉降线
                FarPoint.Win.Chart.LineSeries lineseries1 = new LineSeries();
                // Values bind to the second column of the value table and category names to the
                // date table, giving five points per line.
                lineseries1.Values.DataSource = ValueDatatable;
                lineseries1.Values.DataField = ValueDatatable.Columns[1].ColumnName;
                lineseries1.SeriesName = string.Format("当前第{0}点",charthigh.ToString());
                lineseries1.PointBorder = new SolidLine(System.Drawing.Color.Green);
                lineseries1.PointFill = new SolidFill(System.Drawing.Color.Green);
                lineseries1.PointMarker = new BuiltinMarker(FarPoint.Win.Chart.MarkerShape.Diamond, 5);
                lineseries1.CategoryNames.DataSource = Categorydatatable;
                lineseries1.CategoryNames.DataField = Categorydatatable.Columns[0].ColumnName;
                plot.Series.Add(lineseries1);
                // Location and size are fractions of the chart area, so the plot starts 20% down
                // and ends at 90%, leaving the top band for the label.
                plot.Location = new System.Drawing.PointF(0.05f, 0.2f);
                plot.Size = new System.Drawing.SizeF(0.9f, 0.7f);
                plot.YAxes[0].AutoMinorUnit = false;
                model.PlotAreas.Add(plot);

                //Label
                FarPoint.Win.Chart.LabelArea lblLabel = new FarPoint.Win.Chart.LabelArea();
                lblLabel.Text = string.Format("当前第{0}点", charthigh.ToString());
                lblLabel.Location = new System.Drawing.PointF(0.5f, 0.02f);
                lblLabel.AlignmentX = 0.5f;
                lblLabel.AlignmentY = 0f;
                model.LabelAreas.Add(lblLabel); 
                FarPoint.Win.Spread.Chart.SpreadChart spreadChartTest = new FarPoint.Win.Spread.Chart.SpreadChart();
                spreadChartTest.Size = new System.Drawing.Size(900, 220);
                // Charts are stacked down the sheet 240 pixels apart (220 high plus a 20-pixel
                // gap), so point n starts at (n-1)*240. For example, the third chart's top edge is
                // at 480.
                spreadChartTest.Location = new System.Drawing.Point(20, (charthigh - 1) * (spreadChartTest.Size.Height + 20));
                spreadChartTest.Model = model;
                m_Spread.Sheets[1].Charts.Add(spreadChartTest);
            }
            // With no filled rows there is no Charts[0] to measure, so the method only activates
            // the empty sheet and returns before the sizing code.
            if (charthigh == 0)
            {
                m_Spread.ActiveSheet = m_Spread.Sheets[1];
                return;
            }
            // Total height is the offset of the last chart plus one chart height: for three
            // charts, 2*240 + 220 = 700 pixels. Total width is that of a single chart, 900 pixels.
            int charttotalheight = (charthigh - 1) * ((int)m_Spread.Sheets[1].Charts[0].Size.Height + 20) + (int)m_Spread.Sheets[1].Charts[0].Size.Height;
            int charttotalwidth = (int)m_Spread.Sheets[1].Charts[0].Size.Width;
            float width = 0;
            // Column widths are summed left to right, and the column count is cut at the first
            // column whose running total passes the chart width, so the sheet ends just past the
            // charts. If the columns never pass it, the count is left unchanged.
            for (int i = 0; i < m_Spread.Sheets[1].Columns.Count; i++)
            {
                width += m_Spread.Sheets[1].Columns[i].Width;
                if (width > charttotalwidth)
                {
                    m_Spread.Sheets[1].ColumnCount = i + 1;
                    break;
                }
            }
            width = 0;
            // Rows are trimmed the same way, with 100 pixels of slack below the last chart; for
            // three charts the cut falls past 800 pixels. The width variable is reused here as the
            // running height.
            for (int i = 0; i < m_Spread.Sheets[1].Rows.Count; i++)
            {
                width += m_Spread.Sheets[1].Rows[i].Height;
                if (width > charttotalheight + 100)
                {
                    m_Spread.Sheets[1].RowCount = i + 1;
                    break;
                }
            }
            //显示后面的图标
            m_Spread.Sheets[1].ActiveRowIndex = 6;
            m_Spread.Sheets[1].ActiveColumnIndex = 6;
            // 激活后面delimg的表单
            m_Spread.ActiveSheet = m_Spread.Sheets[1];
        }

        /// <summary>
        /// 主函数-绘制最近期所有测点
        /// </summary>
        public void ShowChartTotal()
        {
            // The combined sheet is replaced in the same way and inserted at index 2. Later lines
            // address it as Sheets[2].
            SheetView sv = m_Spread.Sheets.Find("测点沉降曲线图(合成)");
            if (sv != null)
            {
                m_Spread.Sheets.Remove(sv);
            }
            sv = new SheetView();
            sv.SheetName = "测点沉降曲线图(合成)";
            m_Spread.Sheets.Insert(2, sv);

            // One model and one plot area are shared by every series, so all points are drawn
            // together on the same axes.
            ChartModel model = new ChartModel();
            YPlotArea plot = new YPlotArea();
            int charthigh = 0;
            for (int i = this.Height0_StartRowIndex; i <= this.Height0_EndRowIndex; i++)
            {
                // Empty points are skipped by the same column-2 test as in ShowChartSingle, which
                // keeps the series names consecutive.
                if (string.Empty == m_Spread.Sheets[0].Cells[i, 2].Text)
                {
                    //空测点,不处理
                    continue;
                }
                charthigh++;
                DataTable Categorydatatable = GetCategoryDatatable();
                DataTable ValueDatatable = GetValueDatatable(i);

                //前后沉降线
                FarPoint.Win.Chart.LineSeries lineseries1 = new LineSeries();
                lineseries1.Values.DataSource = ValueDatatable;
                lineseries1.Values.DataField = ValueDatatable.Columns[1].ColumnName;
                lineseries1.CategoryNames.DataSource = Categorydatatable;
                lineseries1.CategoryNames.DataField = Categorydatatable.Columns[0].ColumnName;
                lineseries1.SeriesName = string.Format("当前第{0}点", charthigh.ToString());
                // Unlike the single-point view, no point colours or markers are set here, so each
                // series keeps the chart's default styling.
                plot.Series.Add(lineseries1);
            }
            // The plot spans only 60% of the height here, ending at 80%, so the legend placed at
            // 90% has room below it.
            plot.Location = new System.Drawing.PointF(0.05f, 0.2f);
            plot.Size = new System.Drawing.SizeF(0.9f, 0.6f);
            plot.YAxes[0].AutoMinorUnit = false;
            //Label
            FarPoint.Win.Chart.LabelArea lblLabel = new FarPoint.Win.Chart.LabelArea();
            lblLabel.Text = "测点沉降曲线图(合成)";
            lblLabel.Location = new System.Drawing.PointF(0.5f, 0.02f);
            lblLabel.AlignmentX = 0.5f;
            lblLabel.AlignmentY = 0f;
            //LegendArea
            LegendArea legend = new LegendArea();
            // The legend is laid out horizontally at the bottom, so one entry per point runs
            // across the chart width.
            model.LegendAreas.Add(legend);
            legend.Vertical = false;
            legend.LegendPos = LegendPos.Bottom;
            legend.Location = new System.Drawing.PointF(0.1f, 0.9f);
            model.LabelAreas.Add(lblLabel);
            model.PlotAreas.Add(plot);
            SpreadChart spreadChartTest = new SpreadChart();
            // The chart size is fixed however many points there are. With no filled rows the chart
            // is still added with an empty plot, which is why no early return is needed before the
            // sizing code.
            spreadChartTest.Size = new System.Drawing.Size(900, 500);
            spreadChartTest.Location = new System.Drawing.Point(50, 50);
            spreadChartTest.Model = model;
            m_Spread.Sheets[2].Charts.Add(spreadChartTest);
            // The bounds are the chart's far corner, location plus size: 50 + 500 = 550 high and
            // 50 + 900 = 950 wide. Unlike the single-point view, no extra slack is added below.
            int charttotalheight = 550;
            int charttotalwidth = 950;
            float width = 0;
            // Columns and rows are trimmed with the same running-sum approach as in
            // ShowChartSingle.
            for (int i = 0; i < m_Spread.Sheets[2].Columns.Count; i++)
            {
                width += m_Spread.Sheets[2].Columns[i].Width;
                if (width > charttotalwidth)
                {
                    m_Spread.Sheets[2].ColumnCount = i + 1;
                    break;
                }
            }
            width = 0;
            for (int i = 0; i < m_Spread.Sheets[2].Rows.Count; i++)
            {
                width += m_Spread.Sheets[2].Rows[i].Height;
                if (width > charttotalheight)
                {
                    m_Spread.Sheets[2].RowCount = i + 1;
                    break;
                }
            }
            //显示后面的图标
            m_Spread.Sheets[2].ActiveRowIndex = 6;
            m_Spread.Sheets[2].ActiveColumnIndex = 6;
            // 激活后面delimg的表单
            m_Spread.ActiveSheet = m_Spread.Sheets[2];
        }

        /// <summary>
        /// 去掉2表后的所有表单
        /// </summary>
        public void RemoveSheet()
        {
            //大于2表的全部删除
            if (m_Spread.Sheets.Count > 3)
            {
                // Counts down from the last sheet to index 3, so each RemoveAt leaves the indices
                // still to visit unchanged; with five sheets, index 4 goes first and then index 3.
                // Sheets 0, 1 and 2 are kept.
                for (int i = m_Spread.Sheets.Count - 1; i > 2; i--)
                {
                    m_Spread.Sheets.RemoveAt(i);
                }
            }
            //去掉表头
            m_Spread.Sheets[1].RowHeader.Visible = false;
            // Sheets 1 and 2 are indexed directly, so this method expects both chart sheets to
            // exist, as they do after ShowChartSingle and ShowChartTotal have run.
            m_Spread.Sheets[1].ColumnHeader.Visible = false;
            m_Spread.Sheets[2].RowHeader.Visible = false;
            m_Spread.Sheets[2].ColumnHeader.Visible = false;

            //去掉表格线
            FarPoint.Win.Spread.GridLine lineType = new GridLine(GridLineType.None);
            foreach (SheetView item in m_Spread.Sheets)
            {
                item.VerticalGridLine = lineType;
                item.HorizontalGridLine = lineType;
            }
        }
        

        /// <summary>
        /// 测试数据
        /// </summary>
        public void ShowChart3()
        {
            //散点图
            FarPoint.Win.Chart.XYPointSeries xypointseries = new FarPoint.Win.Chart.XYPointSeries();
            //气泡图
            FarPoint.Win.Chart.XYBubbleSeries xybubbleseries = new FarPoint.Win.Chart.XYBubbleSeries();
            //折线图
            FarPoint.Win.Chart.XYLineSeries xylineseries = new FarPoint.Win.Chart.XYLineSeries();
            // Builds a demonstration chart from fixed numbers rather than sheet data and adds it
            // to Sheets[1], next to any charts that sheet already holds.
            xylineseries.SeriesName = string.Format("当前第{0}点", "1");
            //散点图颜色
            xylineseries.PointBorder = new SolidLine(System.Drawing.Color.Green);
            xylineseries.PointFill = new SolidFill(System.Drawing.Color.Green);
            xylineseries.PointMarker = new BuiltinMarker(FarPoint.Win.Chart.MarkerShape.Diamond, 5);
            // The Y and X arrays pair by position, giving the points (0,0), (1,-1), (2,5), (3,-4)
            // and (4,3).
            xylineseries.YValues.AddRange(new double[] { 0, -1,5,-4,3 });
            xylineseries.XValues.AddRange(new double[] { 0,1, 2, 3, 4 });
            //线颜色
            xylineseries.LineBorder = new SolidLine(System.Drawing.Color.Blue);
            xylineseries.LineFill = new SolidFill(System.Drawing.Color.Blue);
            //xy图
            FarPoint.Win.Chart.XYPlotArea xyplotarea = new FarPoint.Win.Chart.XYPlotArea();
            xyplotarea.Location = new System.Drawing.PointF(0.2f, 0.2f);
            xyplotarea.Size = new System.Drawing.SizeF(0.6f, 0.6f);
            //引入
            xyplotarea.Series.Add(xylineseries);
            //标题
            FarPoint.Win.Chart.LabelArea Label1 = new FarPoint.Win.Chart.LabelArea();
            Label1.Text = "累计下沉（mm）";
            Label1.Location = new System.Drawing.PointF(0.5f, 0.02f);
            Label1.AlignmentX = 0.5f;
            Label1.AlignmentY = 0f;
            //Legend
            FarPoint.Win.Chart.LegendArea Legend1 = new FarPoint.Win.Chart.LegendArea();
            // An X alignment of 1 anchors the legend's right edge at 98% of the width, and a Y
            // alignment of 0.5 centres it vertically.
            Legend1.Location = new System.Drawing.PointF(0.98f, 0.5f);
            Legend1.AlignmentX = 1f;
            Legend1.AlignmentY = 0.5f;
            //类型
            FarPoint.Win.Chart.IndexAxis yaxisx = new FarPoint.Win.Chart.IndexAxis();
            // The second plot area gets a text-type index axis but no series, so it adds only an
            // empty plot beside the XY plot.
            yaxisx.AxisType = FarPoint.Win.Chart.IndexAxisType.Text;
            FarPoint.Win.Chart.Stripe yzstripe = new FarPoint.Win.Chart.Stripe();
            //y图
            FarPoint.Win.Chart.YPlotArea yplotarea = new FarPoint.Win.Chart.YPlotArea();
            yplotarea.XAxis = yaxisx;
            //图
            FarPoint.Win.Chart.ChartModel model = new FarPoint.Win.Chart.ChartModel();
            model.LabelAreas.Add(Label1);
            model.LegendAreas.Add(Legend1);
            model.PlotAreas.Add(xyplotarea);
            model.PlotAreas.Add(yplotarea);
            //输出
            SpreadChart spreadChartTest = new SpreadChart();
            spreadChartTest.Model = model;
            spreadChartTest.Size = new System.Drawing.Size(1200, 500);
            spreadChartTest.Location = new System.Drawing.Point(100, 100);
            m_Spread.Sheets[1].Charts.Add(spreadChartTest);
        }
        /// <summary>
        /// 测试数据
        /// </summary>
        public void ShowChart2()
        {
            // Builds a 3D point demonstration with four fixed series and adds it as a 200 by 200
            // chart on Sheets[1].
            ChartModel model = new ChartModel();
            XYZPlotArea plot = new XYZPlotArea();
            plot.Location = new System.Drawing.PointF(0.2f, 0.2f);

            XYZPointSeries series0 = new XYZPointSeries();
            series0.SeriesName = "Series 0";
            series0.PointBorder = new SolidLine(System.Drawing.Color.Red);
            series0.PointFill = new SolidFill(System.Drawing.Color.Red);
            // The X, Y and Z arrays pair by index, so series 0 has the points (1,20,1), (2,40,2),
            // (4,30,1) and (9,50,2).
            series0.XValues.AddRange(new double[] { 1, 2, 4, 9 });
            series0.YValues.AddRange(new double[] { 20, 40, 30, 50 });
            series0.ZValues.AddRange(new double[] { 1, 2, 1, 2 });
            plot.ZAxes[0].Stripes.Add(new Stripe(3, 4, new SolidFill(System.Drawing.Color.Gold)));

            XYZPointSeries series1 = new XYZPointSeries();
            series1.SeriesName = "Series 1";
            series1.PointBorder = new SolidLine(System.Drawing.Color.Green);
            series1.PointFill = new SolidFill(System.Drawing.Color.Green);
            series1.XValues.AddRange(new double[] { 1, 2, 4, 8 });
            series1.YValues.AddRange(new double[] { 50, 30, 40, 20 });
            series1.ZValues.AddRange(new double[] { 2, 3, 2, 3 });

            XYZPointSeries series2 = new XYZPointSeries();
            series2.SeriesName = "Series 2";
            series2.PointBorder = new SolidLine(System.Drawing.Color.Blue);
            series2.PointFill = new SolidFill(System.Drawing.Color.Blue);
            series2.XValues.AddRange(new double[] { 1, 2, 4, 8 });
            series2.YValues.AddRange(new double[] { 10, 20, 40, 80 });
            series2.ZValues.AddRange(new double[] { 3, 4, 3, 4 });

            XYZPointSeries series3 = new XYZPointSeries();
            series3.SeriesName = "Series 3";
            series3.PointBorder = new SolidLine(System.Drawing.Color.Purple);
            series3.PointFill = new SolidFill(System.Drawing.Color.Purple);
            series3.XValues.AddRange(new double[] { 1, 2, 4, 8 });
            series3.YValues.AddRange(new double[] { 10, 30, 60, 100 });
            series3.ZValues.AddRange(new double[] { 4, 5, 4, 5 });

            plot.Size = new System.Drawing.SizeF(0.6f, 0.6f);
            plot.Series.Add(series0);
            plot.Series.Add(series1);
            plot.Series.Add(series2);
            plot.Series.Add(series3);

            LabelArea lblLabel = new LabelArea();
            lblLabel.Text = "Axis Stripes";
            lblLabel.Location = new System.Drawing.PointF(0.5f, 0.02f);
            lblLabel.AlignmentX = 0.5f;
            lblLabel.AlignmentY = 0f;

            LegendArea legend = new LegendArea();
            legend.Location = new System.Drawing.PointF(0.98f, 0.5f);
            legend.AlignmentX = 1f;
            legend.AlignmentY = 0.5f;

            model.LabelAreas.Add(lblLabel);
            model.LegendAreas.Add(legend);
            model.PlotAreas.Add(plot);
            SpreadChart spreadChartTest = new SpreadChart();

            spreadChartTest.Model = model;
            spreadChartTest.Size = new System.Drawing.Size(200, 200);
            spreadChartTest.Location = new System.Drawing.Point(100, 100);
            m_Spread.Sheets[1].Charts.Add(spreadChartTest);
        }
        //看看类能干啥
        private void CreateChart()
        {
            #region 取数据库数据

            // Reads an Access file through the Jet OLE DB provider. The adapter opens and closes
            // the connection itself on each Fill, so no explicit Open is needed.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\6708.mdb");
            // One command object is reused throughout: changing CommandText before each Fill lets
            // the same adapter run four different queries.
            OleDbCommand oleCommand = new OleDbCommand("", conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter(oleCommand);

            //All TktDate 
            oleCommand.CommandText = "SELECT DISTINCT TktDate FROM Tkt";
            DataTable dt1 = new DataTable();
            // dt1 holds each distinct date once and serves as the category source for both the
            // bars and the line.
            adapter.Fill(dt1);

            //SELECT Carrier TktDate TAmount
            oleCommand.CommandText = "SELECT TktDate, TktCarrier, SUM(TAmount) AS TAmount FROM Tkt GROUP BY TktDate, TktCarrier";
            DataTable dt2 = new DataTable();
            // dt2 has one row per date and carrier with the summed amount; it is filtered per
            // carrier below.
            adapter.Fill(dt2);

            //All Carrier
            oleCommand.CommandText = "SELECT DISTINCT TktCarrier FROM Tkt";
            DataTable dt3 = new DataTable();
            adapter.Fill(dt3);

            //All TktDate TAmount
            oleCommand.CommandText = "SELECT TktDate, SUM(TCount) AS TAmount FROM Tkt GROUP BY TktDate";
            DataTable dt4 = new DataTable();
            // dt4 sums TCount per date under the name TAmount, and this is the column the line
            // series plots.
            adapter.Fill(dt4);
            #endregion

            //Stacked Bar
            StackedBarSeries stackedbarseries = new StackedBarSeries();
            // The stacked bars are tied to axis id 1, the secondary value axis added further down,
            // so bar values and line values are scaled separately.
            stackedbarseries.YAxisId = 1;

            List<double> bsvalues = null;

            DataView tktView = dt2.DefaultView;

            foreach (DataRow dr1 in dt3.Rows)
            {
                BarSeries bs = new BarSeries();

                bs.CategoryNames.DataSource = dt1;
                bs.CategoryNames.DataField = dt1.Columns[0].ColumnName;
                bs.SeriesName = dr1["TktCarrier"].ToString();

                // Single quotes in a carrier name are doubled so the RowFilter string literal
                // stays well formed; for example, A'B becomes 'A''B'.
                tktView.RowFilter = string.Format("TktCarrier = '{0}'", dr1["TktCarrier"].ToString().Replace("'", "''"));
                tktView.Sort = "TktDate";

                // Values are generated per date from dt1 rather than bound directly, so every
                // carrier's bar series has one entry per date, even for dates where that carrier
                // has no rows.
                bsvalues = CreateBarSeriesValues(dt1, dt1.Columns[0].ColumnName, tktView);

                bs.Values.AddRange(bsvalues.ToArray());

                stackedbarseries.Series.Add(bs);
            }

            //Line
            LineSeries ls = new LineSeries();
            ls.Values.DataSource = dt4;
            ls.Values.DataField = dt4.Columns[1].ColumnName;
            ls.CategoryNames.DataSource = dt1;
            ls.CategoryNames.DataField = dt1.Columns[0].ColumnName;

            //Area
            YPlotArea yArea = new YPlotArea();
            ChartModel model = new ChartModel();

            yArea.Location = new System.Drawing.PointF(0.2f, 0.2f);
            yArea.Size = new System.Drawing.SizeF(0.6f, 0.6f);
            // The date labels on the category axis are tilted by -60 degrees so that many dates
            // fit along it.
            yArea.XAxis.LabelRotationAngle = -60;
            yArea.YAxes[0].AutoMinorUnit = false;

            ValueAxis va = new ValueAxis();
            va.AxisId = 1;
            // The extra value axis with AxisId 1 sits at the Maximum location, and it is the axis
            // the stacked bars reference.
            va.Location = AxisLocation.Maximum;
            yArea.YAxes.Add(va);

            //Legend
            LegendArea legend = new LegendArea();

            legend.Vertical = false;
            legend.Location = new System.Drawing.PointF(0.2f, 0.1f);

            //Add
            yArea.Series.Add(stackedbarseries);
            yArea.Series.Add(ls);
            model.PlotAreas.Add(yArea);
            model.LegendAreas.Add(legend);

            SpreadChart sc = new SpreadChart();
            sc.Size = new System.Drawing.Size(1024, 500);
            sc.Location = new System.Drawing.Point(0, 0);
            sc.Model = model;

            // The finished chart goes onto the data sheet, Sheets[0], at its top-left corner.
            m_Spread.Sheets[0].Charts.Add(sc);
        }
        /// <summary>
        /// source dt
        /// col dt[2][i]
        /// view dt[;][2]=source.dt[2][i]
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="col"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        private List<double> CreateBarSeriesValues(DataTable dt, string col, DataView view)
        {
            // Seeds one zero entry per row of dt, keyed by the text of column col. A repeated key
            // would make Add throw, which the DISTINCT query that fills dt1 rules out.
            Dictionary<string, double> valuepairs = new Dictionary<string, double>();

            foreach (DataRow dr in dt.Rows)
            {
                valuepairs.Add(dr[col].ToString(), 0);
            }

            // Each view row overwrites the entry for its TktDate text, and a date not present in
            // dt is added as a new key, which lengthens the list. For example, dates A, B and C
            // with a view holding only B = 12 give 0, 12, 0.
            foreach (DataRowView drv in view)
            {
                valuepairs[drv["TktDate"].ToString()] = Convert.ToDouble(drv["TAmount"].ToString());
            }

            List<double> values = valuepairs.Select(item => item.Value).ToList();

            return values;
        }
        /// <summary>
        /// 读取日期单元格数据
        /// </summary>
        /// <param name="CellTAG"></param>
        /// <returns></returns>
        private string GetDatetime(string CellTAG)
        {
            // A tag with no cell, a null value or DBNull all yield an empty string. Any other
            // value is returned as its ToString text, so dates come back in whatever format the
            // cell's value type prints.
            if (m_Spread.Sheets[0].Cells[CellTAG] == null || m_Spread.Sheets[0].Cells[CellTAG].Value == null || m_Spread.Sheets[0].Cells[CellTAG].Value == DBNull.Value)
            {
                return string.Empty;
            }
            return m_Spread.Sheets[0].Cells[CellTAG].Value.ToString();
        }
        #endregion [ 使用 - public ]
        #region [ 变量 - Public ] =========================
        /// <summary>
        /// Cell单元格: 【0号下沉观测表 开始行】
        /// </summary>
        public int Height0_StartRowIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【0号下沉观测表 结束行】
        /// </summary>
        public int Height0_EndRowIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【高程(m) 初始高程】
        /// </summary>
        public int Height0_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【高程(m) 第一次观测】
        /// </summary>
        public int Height1_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【高程(m) 第二次观测】
        /// </summary>
        public int Height2_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【高程(m) 第三次观测】
        /// </summary>
        public int Height3_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【高程(m) 第四次观测】
        /// </summary>
        public int Height4_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 本次 0-1】
        /// </summary>
        public int Down1_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 本次 1-2】
        /// </summary>
        public int Down2_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 本次 2-3】
        /// </summary>
        public int Down3_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 本次 3-4】
        /// </summary>
        public int Down4_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 累计 0-2】
        /// </summary>
        public int TotalDown1_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 累计 0-3】
        /// </summary>
        public int TotalDown2_ColumnIndex { get; set; }
        /// <summary>
        /// Cell单元格: 【下沉量(mm) 累计 0-4】
        /// </summary>
        public int TotalDown3_ColumnIndex { get; set; }
        #endregion
        /// <summary>
        /// Scratch value shared by the seven calculations in Change. Because it is a field rather
        /// than a local, it still holds the last settlement computed after a call returns.
        /// </summary>
        decimal temp;
        #region [ 使用 - Private ] =========================
        /// <summary>
        /// 刷新改变的单元格
        /// </summary>
        /// <param name="e"></param>
        public void Change(ChangeEventArgs e)
        {
            // Reacts only to edits inside the survey rows and only in the five height columns.
            // Writes to the result columns therefore fall outside the column test, as long as
            // those columns differ from the height columns.
            if (e.Row >= Height0_StartRowIndex && e.Row <= Height0_EndRowIndex)
            {
                // 检查变化的单元格是否在需要处理的列范围内
                if (e.Column == Height0_ColumnIndex || e.Column == Height1_ColumnIndex || e.Column == Height2_ColumnIndex || e.Column == Height3_ColumnIndex || e.Column == Height4_ColumnIndex)
                {
                    // GetCell returns -1 for an empty cell. Without an initial height nothing can
                    // be measured, so all seven result cells are blanked through ClearValue.
                    decimal Height0 = GetCell(e.Row,Height0_ColumnIndex);
                    if (-1 == Height0)
                    {
                        ClearValue(e.Row);
                        return;
                    }
                    //下沉量 = 高程(m)差 *1000mm
                    decimal Height1 = GetCell(e.Row, Height1_ColumnIndex);
                    decimal Height2 = GetCell(e.Row, Height2_ColumnIndex);
                    decimal Height3 = GetCell(e.Row, Height3_ColumnIndex);
                    decimal Height4 = GetCell(e.Row, Height4_ColumnIndex);
                    // Each result is written only when both surveys of its pair have a value.
                    // Otherwise the target cell keeps whatever it held before.
                    if (-1 != Height1)
                    {
                        // Heights are in metres and results in millimetres. For example, 100.000 -
                        // 99.995 = 0.005 m, and times 1000 that is 5.00 mm, which is positive when
                        // the point has sunk.
                        temp = Height0 - Height1;
                        temp *= 1000;
                        SetValue(e.Row, Down1_ColumnIndex,temp);
                    }
                    if (-1 != Height2 && -1 != Height1)
                    {
                        temp = Height1 - Height2;
                        temp *= 1000;
                        SetValue(e.Row, Down2_ColumnIndex, temp);
                    }
                    if (-1 != Height3 && -1 != Height2)
                    {
                        temp = Height2 - Height3;
                        temp *= 1000;
                        SetValue(e.Row, Down3_ColumnIndex, temp);
                    }
                    if (-1 != Height4 && -1 != Height3)
                    {
                        temp = Height3 - Height4;
                        temp *= 1000;
                        SetValue(e.Row, Down4_ColumnIndex, temp);
                    }
                    // Cumulative values need only the later survey, since Height0 was already
                    // checked above. For example, Height0 100.000 and Height2 99.990 give
                    // TotalDown1 10.00 even when Height1 is empty.
                    if (-1 != Height2)
                    {
                        temp = Height0 - Height2;
                        temp *= 1000;
                        SetValue(e.Row, TotalDown1_ColumnIndex, temp);
                    }
                    if (-1 != Height3)
                    {
                        temp = Height0 - Height3;
                        temp *= 1000;
                        SetValue(e.Row, TotalDown2_ColumnIndex, temp);
                    }
                    if (-1 != Height4)
                    {
                        temp = Height0 - Height4;
                        temp *= 1000;
                        SetValue(e.Row, TotalDown3_ColumnIndex, temp);
                    }

                }
            }
        }
        /// <summary>
        /// 读取单元格数据
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private decimal GetCell(int r, int c)
        {
            if (m_Spread.Sheets[0].Cells[r, c].Value == null || m_Spread.Sheets[0].Cells[r, c].Value == DBNull.Value)
            {
                // -1 is the marker Change tests for to recognise an empty cell.
                return -1;
            }
            decimal value = 0;
            // Text that will not parse as a decimal leaves the out value at 0, so such a cell is
            // read as a height of 0 rather than as empty.
            decimal.TryParse(m_Spread.Sheets[0].Cells[r, c].Value.ToString(), out value);
            return value;
        }
        /// <summary>
        /// 读取单元格数据
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private int GetCellValue(int r, int c)
        {
            if (m_Spread.Sheets[0].Cells[r, c].Value == null || m_Spread.Sheets[0].Cells[r, c].Value == DBNull.Value)
            {
                return 0;
            }
            float value = 0;
            // float.TryParse leaves 0 for text that will not parse, so such cells chart as 0.
            // Convert.ToInt32 then rounds to the nearest whole number with ties to even: 5.6
            // becomes 6 and 2.5 becomes 2.
            Boolean isvalid = float.TryParse(m_Spread.Sheets[0].Cells[r, c].Value.ToString(), out value);
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// 写入单元格数据
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <param name="o"></param>
        private void SetValue(int r, int c, decimal o)
        {
            // decimal.MinValue is the value that means "clear this cell". ClearValue relies on this.
            if (o == decimal.MinValue || o.ToString() == "非数字")
            {
                // Writes go to ActiveSheet while GetCell reads Sheets[0], so results land beside
                // their inputs only while the data sheet is active. Clearing writes an empty
                // string and leaves the cell type untouched.
                m_Spread.ActiveSheet.Cells[r, c].Value = "";
                return;
            }

            // Results are stored as text, so the cell is switched to a text cell type first if it
            // is not one already.
            if (!(m_Spread.ActiveSheet.Cells[r, c].CellType is FarPoint.Win.Spread.CellType.TextCellType))
            {
                m_Spread.ActiveSheet.Cells[r, c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            }
            // The "#0.00" format always keeps two decimals and at least one integer digit: 5
            // becomes "5.00" and -0.5 becomes "-0.50".
            m_Spread.ActiveSheet.Cells[r, c].Value = o.ToString("#0.00");
        }
        /// <summary>
        /// 清空单元格数据
        /// </summary>
        /// <param name="rowindex"></param>
        private void ClearValue(int rowindex)
        {

            // Passes decimal.MinValue for each of the seven result columns and leaves the five
            // height inputs as they are.
            SetValue(rowindex, Down1_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, Down2_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, Down3_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, Down4_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, TotalDown1_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, TotalDown2_ColumnIndex, decimal.MinValue);
            SetValue(rowindex, TotalDown3_ColumnIndex, decimal.MinValue);
        }
        #endregion
    }
}
