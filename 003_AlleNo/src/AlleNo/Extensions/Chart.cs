/*
 * Adapts an NPOI chart to the ObmerenXL chart interface for the chart types its switch statements
 * cover. The constructor picks NPOI chart data that matches the requested type. AddSeries checks
 * that the addressed worksheet cells are numeric and then appends series to that data. Plot finds
 * or creates the axes and draws everything added so far. AddSeries also records a range that Plot
 * later inspects for date cells to format the category axis, so series must be added before Plot
 * is called. Legend and title calls go straight to the wrapped NPOI chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObmerenXL.Drawing;
using NPOI.SS.UserModel;
using NPOI.SS.UserModel.Charts;
using ChartType = ObmerenXL.Drawing.Charts.ChartType;

namespace AlleNo.Extensions
{
    internal class Chart : ObmerenXL.Drawing.Charts.IChart
    {
        private readonly ChartType _type;
        private readonly ObmerenXL.WorkSheet _worksheet;
        /// <summary>
        /// Created once in the constructor according to _type. Every AddSeries and Plot call casts
        /// it back to the interface matching that same type, so the type and the kind of data must
        /// stay paired.
        /// </summary>
        private readonly IChartData _chartData;
        /// <summary>
        /// The only mutable field. Each two-range AddSeries call for Line, Bar, BarClustered and
        /// BarStacked overwrites it, so Plot sees the range of the most recent such series; it
        /// stays null when only Scatter or Pie series were added.
        /// </summary>
        private ObmerenXL.RangeAddress _rangeAddress;
        private readonly NPOI.SS.UserModel.IChart _iChart;
        /// <summary>
        /// Built from the client anchor at construction and exposed through Position.
        /// </summary>
        private readonly ObmerenXL.Drawing.Position _position;

        private ChartType GetChartType()
        {
            return _type;
        }

        private ObmerenXL.WorkSheet GetWorkSheet()
        {
            return _worksheet;
        }

        private IChartData GetChartData()
        {
            return _chartData;
        }

        private ObmerenXL.RangeAddress PlotRangeAddress
        {
            get { return _rangeAddress; }
            set { _rangeAddress = value; }
        }

        /// <summary>
        /// Wraps an existing NPOI chart; the anchor only feeds Position. A type not listed in the
        /// switch leaves _chartData null.
        /// </summary>
        internal Chart(NPOI.SS.UserModel.IChart chart, ObmerenXL.WorkSheet worksheet, ChartType type, IClientAnchor anchor)
        {
            _iChart = chart;
            _type = type;
            _worksheet = worksheet;
            _position = new Position(anchor);

            switch (GetChartType())
            {
                case ChartType.Bar:
                    _chartData = _iChart.ChartDataFactory.CreateColumnChartData<double, double>();
                    break;
                case ChartType.Line:
                    _chartData = _iChart.ChartDataFactory.CreateLineChartData<double, double>();
                    break;
                case ChartType.Scatter:
                    _chartData = _iChart.ChartDataFactory.CreateScatterChartData<double, double>();
                    break;
                case ChartType.Pie:
                    // Pie categories are strings, so its data is typed string by double, unlike
                    // every other type here.
                    _chartData = _iChart.ChartDataFactory.CreatePieChartData<string, double>();
                    break;
                case ChartType.BarClustered:
                    _chartData = _iChart.ChartDataFactory.CreateBarChartData<double, double>();
                    break;
                // BarStacked is backed by NPOI area chart data rather than bar data.
                case ChartType.BarStacked:
                    _chartData = _iChart.ChartDataFactory.CreateAreaChartData<double, double>();
                    break;
            }
        }

        internal NPOI.SS.UserModel.IChart NpoiChart
        {
            get { return _iChart; }
        }

        public Position Position
        {
            get { return _position; }
        }

        /// <summary>
        /// Adds a series from two cell ranges on the worksheet's default sheet. xyAddress gives the
        /// first (category or X) range and xValue the second (value or Y) range, except for
        /// BarClustered, where their roles are swapped. Both addresses are parsed into ranges so
        /// their cells can be checked for numeric content before anything is added. An
        /// ArgumentException is thrown when a required range is not all numeric.
        /// </summary>
        public ObmerenXL.Drawing.Charts.IChartSeries AddSeries(string xyAddress, string xValue)
        {
            var xAxisAddress = new ObmerenXL.RangeAddress(xyAddress, _worksheet.DefaultSheet);
            var yAxisAddress = new ObmerenXL.RangeAddress(xValue, _worksheet.DefaultSheet);

            var xAxis = new ObmerenXL.Range(xAxisAddress, _worksheet.DefaultSheet, _worksheet.WorkBook);
            var yAxisAxis = new ObmerenXL.Range(yAxisAddress, _worksheet.DefaultSheet, _worksheet.WorkBook);

            IChartSeries series = null;

            // cond1 holds when every X cell is numeric and cond2 when every Y cell is. Scatter
            // needs both, BarClustered only cond1, and the others only cond2. For example, a Line
            // series with text in X and numbers in Y passes the check.
            bool cond1 = xAxis.All(cell => cell.IsNumeric);
            bool cond2 = yAxisAxis.All(cell => cell.IsNumeric);

            switch (this.GetChartType())
            {
                case ChartType.Line:
                    if (cond2)
                    {
                        series = ((ILineChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress));

                        // Records the X range so that Plot can put a date format on the category
                        // axis when every cell in it is a date.
                        PlotRangeAddress = xAxisAddress;
                    }
                    else throw new ArgumentException("Plotting of Line chart depends on Y value.");
                    break;
                case ChartType.Bar:
                    if (cond2)
                    {
                        series = ((IColumnChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress));

                        PlotRangeAddress = xAxisAddress;
                    }
                    else throw new ArgumentException("Plotting of Bar chart depends on X value.");
                    break;
                case ChartType.Scatter:
                    if (cond1 && cond2)
                    {
                        var scatter = ((IScatterChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress));

                        // Scatter and Pie record no plot range, and their Plot branches never
                        // apply a number format.
                        series = scatter;
                    }
                    else throw new ArgumentException("Plotting of Scatter chart depends on Y and X values.");
                    break;

                case ChartType.Pie:
                    // Pie names come from the X range read as strings, so only the Y range is
                    // checked for numbers.
                    if (cond2)
                        series = ((IPieChartData<string, double>)GetChartData()).AddSeries(
                            DataSources.FromStringCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress));
                    else throw new ArgumentException("Plotting of Pie chart depends on Name and Y values.");
                    break;
                case ChartType.BarClustered:
                    // The Y range is passed first and recorded as the plot range, so here the
                    // second argument acts as the categories. This matches Plot, which puts the
                    // category axis on the left for this type.
                    if (cond1)
                    {
                        series = ((IBarChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress));

                        PlotRangeAddress = yAxisAddress;
                    }
                    else throw new ArgumentException("Plotting of BarClustered chart depends on numeric values (Dates nor strings are supported).");
                    break;
                case ChartType.BarStacked:
                    if (cond2)
                    {
                        series = ((IAreaChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress),
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, yAxisAddress.FirstAddress));

                        PlotRangeAddress = xAxisAddress;
                    }
                    else throw new ArgumentException("Plotting of Stacked Bar chart depends on Y value.");
                    break;
            }
            // The NPOI series is wrapped so callers can read and change its title through the
            // ObmerenXL interface.
            return new ChartSeries(series);
        }

        /// <summary>
        /// The single-range overload is accepted only by Scatter charts, which add a series from
        /// one numeric range. Any other type throws, with the type's name in the message.
        /// </summary>
        public ObmerenXL.Drawing.Charts.IChartSeries AddSeries(string xaAddress)
        {
            var xAxisAddress = new ObmerenXL.RangeAddress(xaAddress, _worksheet.DefaultSheet);
            var xAxis = new ObmerenXL.Range(xAxisAddress, _worksheet.DefaultSheet, _worksheet.WorkBook);
            bool areAxisCellsNumeric = xAxis.All(cell => cell.IsNumeric);

            IChartSeries series;

            switch (GetChartType())
            {
                case ChartType.Scatter:
                    {
                        if (!areAxisCellsNumeric)
                            throw new ArgumentException("Unsupported cell type. Only numeric cells are supported for Xvalues.");

                        // The scatter data gets a single source built from the one range.
                        IChartSeries _series = ((IScatterChartData<double, double>)GetChartData()).AddSeries(
                            DataSources.FromNumericCellRange(_worksheet.DefaultSheet, xAxisAddress.FirstAddress));

                        series = _series;

                        break;
                    }

                default:
                    throw new ArgumentException(@"Unsupported chart type. Please use a single column syntax chart type with " + Enum.GetName(this.GetChartType()) + ".");
            }


            return new ChartSeries(series);
        }

        /// <summary>
        /// None removes any legend. Every other value creates the legend if needed and then
        /// positions it.
        /// </summary>
        public void SetLegendPosition(ObmerenXL.Drawing.Charts.LegendPosition position)
        {
            if (position == ObmerenXL.Drawing.Charts.LegendPosition.None)
            {
                NpoiChart.DeleteLegend();
                return;
            }

            // Each ObmerenXL value maps to the NPOI position whose integer is one lower, so a
            // value of 3 becomes NPOI position 2; this relies on both enums listing the positions
            // in the same order.
            NpoiChart
                .GetOrCreateLegend().Position = (NPOI.SS.UserModel.Charts.LegendPosition)((int)position - 1);
        }

        /// <summary>
        /// Sets the title text and turns overlay off so the title sits outside the plot area.
        /// </summary>
        public void SetTitle(string title)
        {
            NpoiChart.SetTitle(title);
            NpoiChart.SetTitleOverlay(false);
        }

        /// <summary>
        /// Draws the added series onto the chart. For each axis it needs, it looks for an existing
        /// axis at that position before creating one.
        /// </summary>
        public void Plot()
        {
            bool hasNumberFormat = false;
            ObmerenXL.Range rangeAddress = null;

            // With no recorded plot range, as for Scatter and Pie, no number format is applied.
            if (PlotRangeAddress != null)
            {
                rangeAddress = new ObmerenXL.Range(PlotRangeAddress, this.GetWorkSheet().DefaultSheet, this.GetWorkSheet().WorkBook);
                // The format is copied only when every cell in the range is a date-time; a mix of
                // dates and plain numbers leaves the axis format unchanged.
                hasNumberFormat = rangeAddress.All(cell => cell.IsDateTime);
            }

            switch (this.GetChartType())
            {
                case ChartType.Line:
                    {
                        // Line uses a category axis at the bottom and a value axis at the left.
                        List<IChartAxis> axis = NpoiChart.GetAxis();

                        IChartAxis cataxis =
                            (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Bottom)
                            ?? NpoiChart.ChartAxisFactory.CreateCategoryAxis(
                                AxisPosition.Bottom);

                        if (hasNumberFormat)
                        {
                            // The first cell's format string stands for the whole range.
                            cataxis.NumberFormat = rangeAddress.First().FormatString;
                        }

                        // The left axis is found or created as a value axis and set to cross
                        // between categories before plotting.
                        IChartAxis valaxis =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Left)
                            ??
                            NpoiChart.ChartAxisFactory.CreateValueAxis(
                                AxisPosition.Left);


                        ((IValueAxis)valaxis).SetCrossBetween(
                            AxisCrossBetween.Between);

                        NpoiChart.Plot(this.GetChartData(), cataxis, valaxis);

                    }
                    break;

                // Bar follows the Line layout, with categories at the bottom and values at the
                // left.
                case ChartType.Bar:
                    {
                        List<IChartAxis> axis = NpoiChart.GetAxis();

                        IChartAxis cataxis =
                            (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Bottom)
                            ?? NpoiChart.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);

                        if (hasNumberFormat)
                        {
                            cataxis.NumberFormat = rangeAddress.First().FormatString;
                        }

                        IChartAxis valaxis =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Left)
                            ?? NpoiChart.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);


                        ((IValueAxis)valaxis).SetCrossBetween(AxisCrossBetween.Between);

                        NpoiChart.Plot(this.GetChartData(), cataxis, valaxis);
                    }

                    break;
                // Scatter plots numbers against numbers, so both the bottom and left axes are
                // value axes and neither gets a date format.
                case ChartType.Scatter:
                    {
                        List<IChartAxis> axis = NpoiChart.GetAxis();

                        IChartAxis valaxisX =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Bottom)
                            ??
                            NpoiChart.ChartAxisFactory.CreateValueAxis(
                                AxisPosition.Bottom);

                        IChartAxis valaxisY =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Left)
                            ??
                            NpoiChart.ChartAxisFactory.CreateValueAxis(
                                AxisPosition.Left);


                        ((IValueAxis)valaxisY).SetCrossBetween(
                            AxisCrossBetween.Between);

                        NpoiChart.Plot(this.GetChartData(), valaxisX, valaxisY);
                    }
                    break;
                // Pie charts have no axes and are plotted from the data alone.
                case ChartType.Pie:
                    {
                        NpoiChart.Plot(this.GetChartData());
                        break;
                    }
                // BarClustered swaps the layout: values run along the bottom and categories up the
                // left. Any date format goes on the left category axis.
                case ChartType.BarClustered:
                    {
                        List<IChartAxis> axis = NpoiChart.GetAxis();

                        IChartAxis valaxis =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Bottom)
                            ??
                            NpoiChart.ChartAxisFactory.CreateValueAxis(
                                AxisPosition.Bottom);

                        IChartAxis cataxis =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Left)
                            ??
                            NpoiChart.ChartAxisFactory.CreateCategoryAxis(
                                AxisPosition.Left);

                        if (hasNumberFormat)
                        {
                            cataxis.NumberFormat = rangeAddress.First().FormatString;
                        }

                        ((IValueAxis)valaxis).SetCrossBetween(
                            AxisCrossBetween.Between);

                        NpoiChart.Plot(this.GetChartData(), cataxis, valaxis);
                    }
                    break;
                // BarStacked uses the same layout as Line and Bar, with categories at the bottom
                // and values at the left, and plots its area chart data.
                case ChartType.BarStacked:
                    {
                        List<IChartAxis> axis = NpoiChart.GetAxis();

                        IChartAxis cataxis =
                            (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Bottom)
                            ?? NpoiChart.ChartAxisFactory.CreateCategoryAxis(
                                AxisPosition.Bottom);

                        if (hasNumberFormat)
                        {
                            cataxis.NumberFormat = rangeAddress.First().FormatString;
                        }

                        IChartAxis valaxis =
                                (IChartAxis)axis.FirstOrDefault(item => item.Position == AxisPosition.Left)
                            ??
                            NpoiChart.ChartAxisFactory.CreateValueAxis(
                                AxisPosition.Left);


                        ((IValueAxis)valaxis).SetCrossBetween(
                            AxisCrossBetween.Between);

                        NpoiChart.Plot(this.GetChartData(), cataxis, valaxis);
                    }

                    break;
            }
        }
    }
}
