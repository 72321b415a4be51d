/*
 * Adapts an NPOI chart to the IronXL chart and series interfaces, so callers can build charts from
 * worksheet address strings. The constructor receives an NPOI chart, a worksheet, a chart type and
 * an anchor, and picks the matching NPOI chart-data container. Every later call casts that
 * container back to the same generic type. Callers add series with AddSeries, may set the title
 * and legend, and then call Plot, which finds or creates axes and passes the collected data to
 * NPOI. Each added series is returned in a DotNetChartSeries, which forwards title reads and
 * writes to the NPOI series.
 */
using IronXL.Drawing;
using IronXL.Drawing.Charts;
using NPOI.SS.UserModel;
using NPOI.SS.UserModel.Charts;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Type is fixed at construction. The casts in AddSeries and Plot depend on the constructor
    /// having created chartData with the same generic arguments used there: string categories for
    /// Pie and double for every other type.
    /// </summary>
    internal class DotNetChartProcessor : IronXL.Drawing.Charts.IChart
    {
        readonly ChartType type;
        readonly IronXL.WorkSheet ironWs;
        private readonly IChartData chartData;
        /// <summary>
        /// The only field that changes after construction. AddSeries sets it to the category range
        /// of the latest series for Line, Column, Area and Bar, and Plot reads it to format the
        /// category axis. Each call overwrites it, so Plot sees only the last series' range; it
        /// stays null for Scatter and Pie.
        /// </summary>
        private IronXL.RangeAddress seriesRange;
        readonly NPOI.SS.UserModel.IChart chart;
        readonly IronXL.Drawing.Position position;

        private ChartType Type
        {
            get { return type; }
        }
        private IronXL.WorkSheet IronWs
        {
            get { return ironWs; }
        }

        private IChartData ChartData
        {
            get
            {
                return chartData;
            }
        }

        private IronXL.RangeAddress SeriesRange
        {
            get { return seriesRange; }
            set { this.seriesRange = value; }
        }

        internal DotNetChartProcessor(NPOI.SS.UserModel.IChart createChart, IronXL.WorkSheet ws, ChartType chartType, NPOI.SS.UserModel.IClientAnchor anchor)
        {
            // The chart field must be assigned before the switch, because each case reaches the
            // chart-data factory through the Chart property, which reads this field.
            this.chart = createChart;
            type = chartType;
            ironWs = ws;
            this.position = new Position(anchor);
            // A type with no case here leaves chartData null, and AddSeries and Plot then take
            // their default branches for it.
            switch (Type)
            {
                case ChartType.Column:
                    chartData = Chart.ChartDataFactory.CreateColumnChartData<double, double>();
                    break;
                case ChartType.Line:
                    chartData = Chart.ChartDataFactory.CreateLineChartData<double, double>();
                    break;
                case ChartType.Scatter:
                    chartData = Chart.ChartDataFactory.CreateScatterChartData<double, double>();
                    break;
                case ChartType.Pie:
                    // Pie uses string categories to match the FromStringCellRange source that
                    // AddSeries builds for slice labels.
                    chartData = Chart.ChartDataFactory.CreatePieChartData<string, double>();
                    break;
                case ChartType.Bar:
                    chartData = Chart.ChartDataFactory.CreateBarChartData<double, double>();
                    break;
                case ChartType.Area:
                    chartData = Chart.ChartDataFactory.CreateAreaChartData<double, double>();
                    break;
            }
        }

        internal NPOI.SS.UserModel.IChart Chart
        {
            get { return chart; }
        }

        public Position Position => position;

        public IronXL.Drawing.Charts.IChartSeries AddSeries(string x_values, string y_values)
        {
            // Both addresses are resolved against this worksheet's sheet, so a series reads only
            // from the sheet the processor was created with. The Range objects serve only to
            // inspect cell contents before the NPOI data sources are built.
            var xValues = new IronXL.RangeAddress(x_values, IronWs.Sheet);
            var yValues = new IronXL.RangeAddress(y_values, IronWs.Sheet);
            var xValueRange = new IronXL.Range(xValues, IronWs.Sheet, IronWs.WorkBook);
            var yValueRange = new IronXL.Range(yValues, IronWs.Sheet, IronWs.WorkBook);
            NPOI.SS.UserModel.Charts.IChartSeries dynamics = null;
            // Every cell is tested, so a single non-numeric cell makes the flag false; an empty
            // range makes it true.
            bool xValuesAllNumeric = xValueRange.All(p => p.IsNumeric);
            bool yValuesAllNumeric = yValueRange.All(p => p.IsNumeric);
            switch (Type)
            {
                case ChartType.Line:
                    // Only the value range is checked here. The category cells are still read as
                    // numbers through FromNumericCellRange.
                    if (yValuesAllNumeric)
                    {
                        dynamics = ((ILineChartData<double, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress));
                        // Recorded so that Plot can copy a date format from these category cells
                        // onto the bottom axis.
                        SeriesRange = xValues;
                    }
                    else
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");

                    }
                    break;

                case ChartType.Column:
                    if (yValuesAllNumeric)
                    {
                        dynamics = ((IColumnChartData<double, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress));
                        SeriesRange = xValues;

                    }
                    else
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");

                    }
                    break;

                // Scatter also checks only the y range, and it records no SeriesRange, so Plot
                // never applies a date format to its bottom axis.
                case ChartType.Scatter:
                    if (!yValuesAllNumeric)
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");
                    }
                    var cat = (IScatterChartData<double, double>)chartData;
                    dynamics = cat.AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress));
                    break;
                case ChartType.Pie:
                    // Pie labels come from a string source, so the x range may hold text; only the
                    // slice values must be numeric.
                    if (yValuesAllNumeric)
                    {
                        dynamics = ((IPieChartData<string, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromStringCellRange(IronWs.Sheet, xValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress));
                    }
                    else
                    {
                        throw new ArgumentException("Non-number argument not allowed in  the dependent axis");

                    }
                    break;

                // Bar swaps the roles of the two ranges. The x string is checked and used as the
                // value source, and the y string becomes the category source and the recorded
                // SeriesRange. For AddSeries("A1:A3", "B1:B3") the bar lengths come from A1:A3 and
                // the labels from B1:B3.
                case ChartType.Bar:
                    if (xValuesAllNumeric)
                    {
                        dynamics = ((IBarChartData<double, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress));
                        SeriesRange = yValues;

                    }
                    else
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");

                    }
                    break;

                case ChartType.Area:
                    if (yValuesAllNumeric)
                    {
                        dynamics = ((IAreaChartData<double, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress), NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, yValues.CellRangeAddress));

                        SeriesRange = xValues;

                    }
                    else
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");

                    }
                    break;

                default:
                    break;
            }

            // Each call returns a new wrapper, and the NPOI series itself stays in chartData until
            // Plot draws it.
            return new DotNetChartSeries(dynamics);
        }

        /// <summary>
        ///     Adds a series to the existing chart, and returns a reference to the series object
        /// </summary>
        /// <param name="x_values">Address of the chart x values</param>
        /// <returns><see cref="IronXL.Drawing.Charts.IChartSeries"/></returns>
        public IronXL.Drawing.Charts.IChartSeries AddSeries(string x_values)
        {
            var xValues = new IronXL.RangeAddress(x_values, IronWs.Sheet);
            var xValueRange = new IronXL.Range(xValues, IronWs.Sheet, IronWs.WorkBook);
            bool xValuesAllNumeric = xValueRange.All(p => p.IsNumeric);
            NPOI.SS.UserModel.Charts.IChartSeries dynamics;
            // Only scatter charts accept a series given by a single range. Any other type throws
            // before chartData is touched.
            switch (Type)
            {
                case ChartType.Scatter:
                    if (!xValuesAllNumeric)
                    {
                        throw new ArgumentException("Non-number argument not allowed in the dependent axis");
                    }
                    var pictureType = ((IScatterChartData<double, double>)chartData).AddSeries(NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(IronWs.Sheet, xValues.CellRangeAddress));
                    dynamics = pictureType;
                    break;

                default:
                    throw new ArgumentException("AddSeries Provided, "+ Enum.GetName(typeof(ChartType),Type) + ", when that is not allowed. Chart Shapes: Area");

            }

            return new DotNetChartSeries(dynamics);
        }

        /// <summary>
        /// Sets the position of the chart legends that specifies positions of titles in a chart
        /// </summary>
        /// <param name="position"><see cref="IronXL.Drawing.Charts.LegendPosition"/></param>
        public void SetLegendPosition(IronXL.Drawing.Charts.LegendPosition position)
        {
            // Disabled has no matching NPOI position, so it removes the legend instead of placing
            // one.
            if (position == IronXL.Drawing.Charts.LegendPosition.Disabled)
            {
                Chart.DeleteLegend();
                return;
            }
            // Other values are converted by subtracting one from the IronXL enum value, so IronXL
            // value 3 is passed as NPOI value 2. GetOrCreateLegend reuses a legend that already
            // exists.
            Chart.GetOrCreateLegend().Position =
                (NPOI.SS.UserModel.Charts.LegendPosition)((int)position - 1);
        }

        /// <summary>
        /// Sets the title of a chart
        /// </summary>
        /// <param name="title">the title to use</param>
        public void SetTitle(string title)
        {
            Chart.SetTitle(title);
            // With overlay off, the title is kept outside the plot area instead of being drawn
            // over it.
            Chart.SetTitleOverlay(false);
        }

        /// <summary>
        /// Draws the chart on the worksheet
        /// </summary>
        public void Plot()
        {
            // True only when SeriesRange is set and every one of its cells is a date/time value.
            // While it is false, sourceDataCellRange is never read, so a null range is never used.
            bool isNumericFormatCell = false;
            IronXL.Range sourceDataCellRange = null;
            if (SeriesRange != null)
            {
                sourceDataCellRange = new IronXL.Range(SeriesRange, IronWs.Sheet, IronWs.WorkBook);
                isNumericFormatCell = sourceDataCellRange.All(p => p.IsDateTime);
            }

            IChartAxis valueAxis;
            IChartAxis categoryAxis;

            switch (Type)
            {
                // Types with no case below are left unplotted.
                default:
                    return;
                case ChartType.Line:
                    var line_axis_string = Chart.GetAxis();
                    // Axes already on the chart are reused by position, so repeated calls to Plot
                    // add no duplicate axes; missing axes are created.
                    categoryAxis = line_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Bottom) ?? Chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);

                    if (isNumericFormatCell)
                    {
                        // Copies the format string of the first category cell, so date categories
                        // show as dates rather than as raw serial numbers.
                        categoryAxis.NumberFormat = sourceDataCellRange.First().FormatString;
                    }

                    valueAxis = line_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Left) ?? Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis)valueAxis).SetCrossBetween(AxisCrossBetween.Between);
                    Chart.Plot(((ILineChartData<double, double>)ChartData), categoryAxis, valueAxis);
                    break;

                case ChartType.Column:
                    // Uses the same axis lookup and date-format rule as Line.
                    var column_axis_string = Chart.GetAxis();
                    categoryAxis = column_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Bottom) ?? Chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);

                    if (isNumericFormatCell)
                    {
                        categoryAxis.NumberFormat = sourceDataCellRange.First().FormatString;
                    }

                    valueAxis = column_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Left) ?? Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis)valueAxis).SetCrossBetween(AxisCrossBetween.Between);
                    Chart.Plot(((IColumnChartData<double, double>)ChartData), categoryAxis, valueAxis);
                    break;

                case ChartType.Scatter:
                    var scatter_axis_string = Chart.GetAxis();
                    // Scatter puts a value axis at the bottom instead of a category axis, because
                    // both coordinates are numeric.
                    var bottomAxis = scatter_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Bottom);

                    if (bottomAxis == null)
                    {
                        bottomAxis = Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Bottom);
                    }

                    valueAxis = scatter_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Left);

                    if (valueAxis == null)
                    {
                        valueAxis = Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);
                    }

                    ((IValueAxis)valueAxis).SetCrossBetween(AxisCrossBetween.Between);
                    Chart.Plot(((IScatterChartData<double, double>)ChartData), bottomAxis, valueAxis);
                    break;

                case ChartType.Pie:
                    // Pie charts are plotted with no axes.
                    Chart.Plot(((IPieChartData<string, double>)ChartData));
                    break;

                case ChartType.Bar:

                    var bar_axis_string = Chart.GetAxis();
                    // Bars are horizontal here: values run along the bottom axis and categories up
                    // the left axis, which matches the swap made in AddSeries.
                    valueAxis = bar_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Bottom) ?? Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Bottom);

                    categoryAxis = bar_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Left) ?? Chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Left);

                    if (isNumericFormatCell)
                    {
                        // For bars, SeriesRange holds the y range used as categories, so the date
                        // format comes from those cells.
                        categoryAxis.NumberFormat = sourceDataCellRange.First().FormatString;
                    }

                    ((IValueAxis)valueAxis).SetCrossBetween(AxisCrossBetween.Between);
                    Chart.Plot(((IBarChartData<double, double>)ChartData), categoryAxis, valueAxis);
                    break;

                case ChartType.Area:
                    var area_axis_string = Chart.GetAxis();
                    // Uses the same axis lookup and date-format rule as Line.
                    categoryAxis = area_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Bottom) ?? Chart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);

                    if (isNumericFormatCell)
                    {
                        categoryAxis.NumberFormat = sourceDataCellRange.First().FormatString;
                    }

                    valueAxis = area_axis_string.FirstOrDefault(a => a.Position == AxisPosition.Left) ?? Chart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis)valueAxis).SetCrossBetween(AxisCrossBetween.Between);
                    Chart.Plot(((IAreaChartData<double, double>)ChartData), categoryAxis, valueAxis);
                    break;
            }
        }
    }


    /// <summary>
    /// Holds the NPOI series so that its title can be read or set after AddSeries returns. Changes
    /// act directly on the series held in the chart data.
    /// </summary>
    internal class DotNetChartSeries : IronXL.Drawing.Charts.IChartSeries
    {
        readonly NPOI.SS.UserModel.Charts.IChartSeries series;

        internal DotNetChartSeries(NPOI.SS.UserModel.Charts.IChartSeries iChartSeries)
        {
            this.series = iChartSeries;
        }

        internal NPOI.SS.UserModel.Charts.IChartSeries InteropSeries
        {
            get { return series; }
        }

        /// <summary>
        /// Sets title of the series
        /// <remarks>Used to describe a specific curve or graph</remarks>
        /// </summary>
        public string Title
        {
            get { return InteropSeries.GetTitleString(); }
            set { InteropSeries.SetTitle(value); }
        }
    }
}
