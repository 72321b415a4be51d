/*
 * Wraps an NPOI chart and its shared chart data so that worksheet cell ranges can be added as
 * series and then drawn. AddSeries resolves each address string against the owning worksheet and
 * checks that the cells hold the types this chart kind needs. It then casts the shared data to the
 * matching NPOI generic interface, adds the series there and records which range holds the
 * categories. Plot must run after every series is added: it finds or creates the bottom and left
 * axes, gives the category axis a date format when every recorded category cell is a date, and
 * passes data and axes to NPOI. SetTitle and SetLegendPosition act directly on the NPOI chart.
 */
using System;
using System.Linq;
using NPOI.SS.UserModel.Charts;
using static IronXL.Extensions.Constants;

namespace IronXL.Drawing.Charts
{
    /// <summary>
    /// The chart kind, worksheet, NPOI chart and data object are fixed for the life of the
    /// instance; only the recorded category range changes, once per AddSeries call.
    /// </summary>
    internal class Chart : IChart
    {
        private readonly ChartType chartType;
        private readonly WorkSheet worksheet;
        /// <summary>
        /// Every AddSeries call adds to this one object. Its runtime type must implement the
        /// generic data interface cast for the chart kind, or the cast in AddSeries throws
        /// InvalidCastException.
        /// </summary>
        private readonly NPOI.SS.UserModel.Charts.IChartData chartData;
        /// <summary>
        /// Written by AddSeries and read by Plot. Each call overwrites it, so Plot only sees the
        /// range of the most recently added series. For Scatter and Pie charts it stays null, and
        /// Plot then skips date detection.
        /// </summary>
        private RangeAddress categoryRangeAddress;
        private readonly NPOI.SS.UserModel.IChart chartInternal;

        /// <summary>
        /// Excel chart type
        /// </summary>
        private ChartType _chartType => chartType;

        /// <summary>
        /// Worksheet to which this chart belongs.
        /// </summary>
        private WorkSheet _worksheet => worksheet;

        /// <summary>
        /// Chart data collection.
        /// </summary>
        private NPOI.SS.UserModel.Charts.IChartData _chartData => chartData;

        /// <summary>
        /// Excel RangeAddress for Category Axis. Used when adding a value outside the chart.
        /// </summary>
        private RangeAddress _categoryRangeAddress
        {
            get => categoryRangeAddress;
            set => categoryRangeAddress = value;
        }

        /// <summary>
        /// NPOI IChart.
        /// </summary>
        internal NPOI.SS.UserModel.IChart _chartInternal => chartInternal;

        /// <summary>
        /// Position at which the chart will be displayed.
        /// </summary>
        public Position Position { get; }

        /// <summary>
        /// Returns the selected chart series.
        /// </summary>
        public IChartSeries AddSeries(string xRange, string yRange)
        {
            // The first string becomes valuesRange and the second becomes categoriesRange. For
            // every kind except Bar, the first is passed to NPOI as the first data source and the
            // second as the second.
            var valuesRange = new RangeAddress(xRange, _worksheet._worksheetInternal);
            var categoriesRange = new RangeAddress(yRange, _worksheet._worksheetInternal);

            // These cell ranges are built only to inspect cell types; the NPOI series read from
            // the address ranges.
            var cValuesRange = new Range(valuesRange, _worksheet._worksheetInternal, _worksheet.WorkBook);
            var cCategories = new Range(categoriesRange, _worksheet._worksheetInternal, _worksheet.WorkBook);

            NPOI.SS.UserModel.Charts.IChartSeries series = null;
            // All returns true for an empty range, so an empty range passes every type check
            // below.
            var valuesAreNumbers = cValuesRange.All(cell => cell.IsNumeric);
            var categoriesAreNumbers = cCategories.All(cell => cell.IsNumeric);

            // Each case tests only the flag it needs: Line, Column, Pie and Area need numeric
            // cells in the second range, Bar needs them in the first, and Scatter needs them in
            // both.
            switch (_chartType)
            {
                case ChartType.Line:
                    if (!categoriesAreNumbers)
                    {
                        throw new ArgumentException(INCORRECT_DATATYPES_EXCEPTION_MESSAGE);
                    }

                    // Both ranges are read as numbers, so any non-numeric cells in the first range
                    // are not rejected here.
                    series =
                        ((ILineChartData<double, double>) _chartData).
                        AddSeries(DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   valuesRange._rangeInternal),
                                  DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   categoriesRange._rangeInternal));
                    // Recorded so that Plot can test these cells for dates and copy the first
                    // cell's format onto the bottom category axis.
                    _categoryRangeAddress = valuesRange;
                    break;
                case ChartType.Column:
                    if (!categoriesAreNumbers)
                    {
                        throw new ArgumentException(INCORRECT_DATATYPES_EXCEPTION_MESSAGE);
                    }

                    series =
                        ((IColumnChartData<double, double>) _chartData).
                        AddSeries(DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   valuesRange._rangeInternal),
                                  DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   categoriesRange._rangeInternal));
                    _categoryRangeAddress = valuesRange;
                    break;
                case ChartType.Scatter:
                    if (!valuesAreNumbers || !categoriesAreNumbers)
                    {
                        throw new ArgumentException(NUMERIC_FIRST_COLUMN_EXCEPTION_MESSAGE);
                    }

                    // No category range is recorded, because Plot gives scatter charts two value
                    // axes and applies no date format.
                    var scatterChartSeries =
                        ((IScatterChartData<double, double>) _chartData)
                        .AddSeries(DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                    valuesRange._rangeInternal),
                                   DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                    categoriesRange._rangeInternal));

                    series = scatterChartSeries;

                    break;
                case ChartType.Pie:
                    if (!categoriesAreNumbers)
                    {
                        throw new ArgumentException(PIE_ONLY_NUMERIC_DATATYPES_EXCEPTION_MESSAGE);
                    }

                    // The first range is read as strings for slice labels and is not type-checked.
                    // The second supplies the numeric slice values. Nothing is recorded, because
                    // Plot draws pies without axes.
                    series =
                        ((IPieChartData<string, double>) _chartData).
                        AddSeries(DataSources.FromStringCellRange(_worksheet._worksheetInternal,
                                                                  valuesRange._rangeInternal),
                                  DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   categoriesRange._rangeInternal));
                    break;
                case ChartType.Bar:
                    if (!valuesAreNumbers)
                    {
                        throw new ArgumentException(BAR_ONLY_NUMERIC_DATATYPES_EXCEPTION_MESSAGE);
                    }

                    // Bar passes its sources in reverse order, second range first. It records the
                    // second range as categories, which matches Plot putting the category axis on
                    // the left.
                    series =
                        ((IBarChartData<double, double>) _chartData).
                        AddSeries(DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   categoriesRange._rangeInternal),
                                  DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                                   valuesRange._rangeInternal));
                    _categoryRangeAddress = categoriesRange;
                    break;
                case ChartType.Area:
                    if (!categoriesAreNumbers)
                    {
                        throw new ArgumentException("Values and Category should be numerical by default.");
                    }

                    series = ((IAreaChartData<double, double>) _chartData).AddSeries(
                        DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                         valuesRange._rangeInternal),
                        DataSources.FromNumericCellRange(_worksheet._worksheetInternal,
                                                         categoriesRange._rangeInternal));
                    _categoryRangeAddress = valuesRange;
                    break;
            }

            // The NPOI series is wrapped the same way for every kind.
            return new ChartSeries(series);
        }

        /// <summary>
        /// Returns the selected chart series.Used for chart types which does not have categories.
        /// </summary>
        /// <param name="valuesRange">The values range.</param>
        public IChartSeries AddSeries(string valuesRange)
        {
            // Only Scatter accepts a single range, which goes to NPOI's one-source AddSeries
            // overload.
            var valuesAddress = new RangeAddress(valuesRange, _worksheet._worksheetInternal);
            var cValuesRange = new Range(valuesAddress, _worksheet._worksheetInternal, _worksheet.WorkBook);

            var bothAreNumbers = cValuesRange.All(cell => cell.IsNumeric);

            switch (_chartType)
            {
                // This guarded case must stay above the plain Scatter case. Switch cases are tried
                // in order, and the unguarded one would otherwise catch non-numeric ranges too.
                case ChartType.Scatter when !bothAreNumbers:
                    throw new ArgumentException(NUMERIC_FIRST_COLUMN_EXCEPTION_MESSAGE);
                
                case ChartType.Scatter:
                    var series =
                        ((IScatterChartData<double, double>)_chartData).
                        AddSeries(DataSources.
                        FromNumericCellRange(_worksheet._worksheetInternal,
                                             valuesAddress._rangeInternal));
                    return new ChartSeries(series);
                default:
                    // The message puts the enum member's name between two constant parts; for
                    // example, a Pie chart inserts "Pie".
                    throw new ArgumentException(ONLY_SCATTER_ALLOWED_EXCEPTION_MESSAGE + 
                                                Enum.GetName(typeof (ChartType), _chartType) + 
                                                ONLY_SCATTER_ALLOWED_EXCEPTION_MESSAGE_SECOND_PART);
            }
        }

        /// <summary>
        /// Allows you to set the position of the legend.
        /// </summary>
        /// <param name="position"></param>
        public void SetLegendPosition(LegendPosition position)
        {
            // Hidden removes the legend instead of positioning it.
            if (position != LegendPosition.Hidden)
            {
                // Maps by underlying integer minus one, so an IronXL member with value 3 becomes
                // NPOI member 2. The two enums must stay aligned with that offset.
                _chartInternal.GetOrCreateLegend().Position = (NPOI.SS.UserModel.Charts.LegendPosition) ((int) position - 1);
            }
            else
            {
                _chartInternal.DeleteLegend();
            }
        }

        /// <summary>
        /// Sets the title for this chart
        /// </summary>
        /// <param name="title">Title</param>
        public void SetTitle(string title)
        {
            _chartInternal.SetTitle(title);
            // Turning overlay off lays the title out above the plot area rather than on top of it.
            _chartInternal.SetTitleOverlay(false);
        }

        /// <summary>
        /// Plots chart into NPOI's IChart property. It needs to be called after all of series are added to the chart.
        /// </summary>
        public void Plot()
        {
            // IsDateTime stays false when no category range was recorded, so categories is only
            // read inside the IsDateTime branches, where it was assigned.
            bool IsDateTime = false;
            Range categories = null;
            if (_categoryRangeAddress != null)
            {
                categories = new Range(_categoryRangeAddress, _worksheet._worksheetInternal, _worksheet.WorkBook);
                IsDateTime = categories.All(cell => cell.IsDateTime);
            }

            switch (_chartType)
            {
                case ChartType.Scatter:
                    // An axis already at a position is reused rather than a second one being
                    // created there. Scatter uses value axes on both sides because both data
                    // sources are numeric.
                    IChartAxis scatterXAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Bottom)
                                                      ?? _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Bottom);
                    IChartAxis scatterYAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Left)
                                              ?? _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis) scatterYAxis2).SetCrossBetween(AxisCrossBetween.Between);
                    // Every axis branch passes the horizontal-role axis first and the vertical
                    // second, except Bar, which passes the category axis first.
                    _chartInternal.Plot(_chartData, scatterXAxis2, scatterYAxis2);
                    return;
                case ChartType.Line:
                    IChartAxis lineXAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Bottom)
                                     ?? _chartInternal.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);
                    if (IsDateTime)
                    {
                        // Excel stores dates as serial numbers, so copying the first category
                        // cell's format string makes the axis labels show dates instead of raw
                        // numbers.
                        lineXAxis2.NumberFormat = categories.First().FormatString;
                    }
                    IChartAxis lineYAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Left)
                                              ?? _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis) lineYAxis2).SetCrossBetween(AxisCrossBetween.Between);
                    // The cast above assumes the axis found or created on the left is a value
                    // axis; a category axis already at that position would throw
                    // InvalidCastException.
                    _chartInternal.Plot(_chartData, lineXAxis2, lineYAxis2);
                    return;
                case ChartType.Bar:
                    // Bar swaps the roles: values run along the bottom and categories along the
                    // left.
                    IChartAxis barXAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Bottom) ??
                                    _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Bottom);
                    IChartAxis barYAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Left) ??
                                    _chartInternal.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Left);
                    if (IsDateTime)
                    {
                        // The date format goes on the left axis because Bar's categories are
                        // placed there.
                        barYAxis2.NumberFormat = categories.First().FormatString;
                    }
                    ((IValueAxis) barXAxis2).SetCrossBetween(AxisCrossBetween.Between);
                    // The category axis on the left is passed first and the value axis on the
                    // bottom second.
                    _chartInternal.Plot(_chartData, barYAxis2, barXAxis2);
                    return;
                case ChartType.Column:
                    IChartAxis columnXAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Bottom)
                                        ?? _chartInternal.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);
                    if (IsDateTime)
                    {
                        columnXAxis2.NumberFormat = categories.First().FormatString;
                    }
                    IChartAxis columnYAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Left)
                                           ?? _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);

                    ((IValueAxis) columnYAxis2).SetCrossBetween(AxisCrossBetween.Between);
                    _chartInternal.Plot(_chartData, columnXAxis2, columnYAxis2);
                    return;
                case ChartType.Pie:
                    // Pie uses NPOI's overload without axes.
                    _chartInternal.Plot(_chartData);
                    return;
                case ChartType.Area:
                    // Area follows the same axis layout as Line and Column: categories on the
                    // bottom, values on the left.
                    IChartAxis areaXAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Bottom)
                                      ?? _chartInternal.ChartAxisFactory.CreateCategoryAxis(AxisPosition.Bottom);
                    if (IsDateTime)
                    {
                        areaXAxis2.NumberFormat = categories.First().FormatString;
                    }
                    IChartAxis areaYAxis2 = _chartInternal.GetAxis().FirstOrDefault(x => x.Position == AxisPosition.Left)
                                         ?? _chartInternal.ChartAxisFactory.CreateValueAxis(AxisPosition.Left);
                    ((IValueAxis) areaYAxis2).SetCrossBetween(AxisCrossBetween.Between);
                    // The category axis is passed first and the value axis second, as in the other
                    // axis branches.
                    _chartInternal.Plot(_chartData, areaXAxis2, areaYAxis2);
                    return;
            }
        }
    }
}
