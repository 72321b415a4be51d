/*
 * Adapts an NPOI chart to IronXL's IChart and IChartSeries interfaces for a worksheet. The
 * constructor fixes the chart type and creates a matching NPOI chart-data container; each
 * AddSeries call then reads cell addresses on the sheet, checks that their cells are numeric, and
 * adds a series to that container. AddSeries also records which range holds category labels, and
 * Plot later uses it to pick a date format for the category axis. Plot must therefore follow the
 * AddSeries calls, since it hands the filled container and a pair of axes (none for pie) to NPOI.
 * Each returned series is wrapped so its title can be read and set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronXL;
using IronXL.Drawing;
using IronXL.Drawing.Charts;

namespace AlleNo.Extensions;

internal class NpoiChart : IChart
{
    private readonly ChartType _chartType;

    private readonly WorkSheet _workSheet;

    private readonly global::NPOI.SS.UserModel.Charts.IChartData _chartData;

    /// <summary>
    /// Not readonly: Line, Column, Area and Bar series overwrite it on each call, so the last such
    /// series decides which cells Plot checks for dates; Scatter and Pie series leave it as it was.
    /// </summary>
    private RangeAddress _categoryRange;

    private readonly NPOI.SS.UserModel.IChart _chart;

    private readonly Position _position;

    private ChartType CurrentChartType => _chartType;

    private WorkSheet Sheet => _workSheet;

    private global::NPOI.SS.UserModel.Charts.IChartData ChartData => _chartData;

    private RangeAddress CategoryRange
    {
        get
        {
            return _categoryRange;
        }
        set
        {
            _categoryRange = value;
        }
    }

    /// <summary>
    /// Builds the chart-data container that every later AddSeries casts back to the type chosen
    /// here, so the switch below must stay in step with the casts there. Pie uses string categories
    /// and every other type uses double, which matches the string and numeric cell sources used
    /// when series are added. A chart type with no case here leaves _chartData null.
    /// </summary>
    internal NpoiChart(global::NPOI.SS.UserModel.IChart chart, WorkSheet workSheet, ChartType chartType, NPOI.SS.UserModel.IClientAnchor anchor)
    {
        _chart = chart;
        _chartType = chartType;
        _workSheet = workSheet;
        // The anchor is wrapped once, so Position always reports where the chart was placed at
        // creation.
        _position = new Position(anchor);
        switch (CurrentChartType)
        {
            case ChartType.Column:
                _chartData = NativeChart.ChartDataFactory.CreateColumnChartData<double, double>();
                break;
            case ChartType.Line:
                _chartData = NativeChart.ChartDataFactory.CreateLineChartData<double, double>();
                break;
            case ChartType.Scatter:
                _chartData = NativeChart.ChartDataFactory.CreateScatterChartData<double, double>();
                break;
            case ChartType.Pie:
                _chartData = NativeChart.ChartDataFactory.CreatePieChartData<string, double>();
                break;
            case ChartType.Bar:
                _chartData = NativeChart.ChartDataFactory.CreateBarChartData<double, double>();
                break;
            case ChartType.Area:
                _chartData = NativeChart.ChartDataFactory.CreateAreaChartData<double, double>();
                break;
        }
    }

    internal global::NPOI.SS.UserModel.IChart NativeChart => _chart;

    public Position Position => _position;

    /// <summary>
    /// Both addresses are resolved on this chart's own sheet, and the numeric checks run over every
    /// cell in each range. Line, Column and Area check only the series values, yet still read the x
    /// range as numeric. Scatter needs both ranges numeric. Pie reads the x range as text labels. A
    /// chart type with no case here returns a wrapper around a null series.
    /// </summary>
    public IChartSeries AddSeries(string xValuesAddress, string seriesValuesAddress)
    {
        RangeAddress xValuesRange = new RangeAddress(xValuesAddress, Sheet.NativeSheet);
        RangeAddress seriesValuesRange = new RangeAddress(seriesValuesAddress, Sheet.NativeSheet);
        IronXL.Range xRange = new IronXL.Range(xValuesRange, Sheet.NativeSheet, Sheet.WorkBook);
        IronXL.Range seriesRange = new IronXL.Range(seriesValuesRange, Sheet.NativeSheet, Sheet.WorkBook);
        global::NPOI.SS.UserModel.Charts.IChartSeries chartSeries = null;
        // Computed for every chart type, though only Scatter and Bar look at it.
        bool xValuesNumeric = xRange.All((Cell cell) => cell.IsNumeric);
        bool seriesValuesNumeric = seriesRange.All((Cell cell) => cell.IsNumeric);
        switch (CurrentChartType)
        {
            case ChartType.Line:
                if (seriesValuesNumeric)
                {
                    chartSeries = ((global::NPOI.SS.UserModel.Charts.ILineChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, xValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference));
                    // Stored so Plot can check these cells for dates and copy their number format
                    // onto the category axis.
                    CategoryRange = xValuesRange;
                    break;
                }
                throw new ArgumentException("Data for LineCharts needs to be Numeric. Use Scatter for a combination of Date & Numeric.");
            case ChartType.Column:
                if (seriesValuesNumeric)
                {
                    chartSeries = ((global::NPOI.SS.UserModel.Charts.IColumnChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, xValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference));
                    CategoryRange = xValuesRange;
                    break;
                }
                throw new ArgumentException("Data for ColumnCharts needs to be Numeric. Use Scatter for a combination of Date & Numeric.");
            case ChartType.Scatter:
                if (!xValuesNumeric || !seriesValuesNumeric)
                {
                    throw new ArgumentException("Data for ScatterCharts needs to be Numeric. Use Column/Bar for a combination of Category & Numeric.");
                }
                global::NPOI.SS.UserModel.Charts.IChartSeries scatterSeries = ((global::NPOI.SS.UserModel.Charts.IScatterChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, xValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference));
                chartSeries = scatterSeries;
                break;
            case ChartType.Pie:
                if (seriesValuesNumeric)
                {
                    // Pie does not set CategoryRange, and Plot builds no axes for it, so the
                    // labels' format is never examined.
                    chartSeries = ((global::NPOI.SS.UserModel.Charts.IPieChartData<string, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromStringCellRange(Sheet.NativeSheet, xValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference));
                    break;
                }
                throw new ArgumentException("Data for PieCharts needs to be Numeric and Category.");
            // The roles are swapped for Bar: the first address must be all numeric and becomes the
            // value source, while the second address becomes the category source and the
            // CategoryRange. For example, AddSeries("B1:B3", "A1:A3") plots B1:B3 as values
            // against the labels in A1:A3.
            case ChartType.Bar:
                if (xValuesNumeric)
                {
                    chartSeries = ((global::NPOI.SS.UserModel.Charts.IBarChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, xValuesRange.Reference));
                    CategoryRange = seriesValuesRange;
                    break;
                }
                throw new ArgumentException("Data for BarCharts needs to be Numeric & Category. Use Line or Scatter for a combination of Date & Numeric.");
            case ChartType.Area:
                if (seriesValuesNumeric)
                {
                    chartSeries = ((global::NPOI.SS.UserModel.Charts.IAreaChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, xValuesRange.Reference), global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, seriesValuesRange.Reference));
                    CategoryRange = xValuesRange;
                    break;
                }
                throw new ArgumentException("Data for AreaCharts needs to be Numeric. Use Line for a combination of Date & Numeric.");
        }
        return new NpoiChartSeries(chartSeries);
    }

    /// <summary>
    /// Only a Scatter chart accepts a series without x values, and it adds the values as the
    /// series' sole data source; every other type throws and names the chart type that is currently
    /// selected. No category range is recorded.
    /// </summary>
    public IChartSeries AddSeries(string valuesAddress)
    {
        RangeAddress addr = new RangeAddress(valuesAddress, Sheet.NativeSheet);
        bool flag = new IronXL.Range(addr, Sheet.NativeSheet, Sheet.WorkBook).All((Cell cell) => cell.IsNumeric);
        global::NPOI.SS.UserModel.Charts.IChartSeries chartSeries;
        if (CurrentChartType == ChartType.Scatter)
        {
            if (!flag)
            {
                throw new ArgumentException("Data for ScatterCharts needs to be Numeric. Use Column/Bar for a combination of Category & Numeric.");
            }
            global::NPOI.SS.UserModel.Charts.IChartSeries series = ((global::NPOI.SS.UserModel.Charts.IScatterChartData<double, double>)ChartData).AddSeries(global::NPOI.SS.UserModel.Charts.DataSources.FromNumericCellRange(Sheet.NativeSheet, addr.Reference));
            chartSeries = series;
        }
        else
        {
            ChartType chartType = CurrentChartType;
            string name = Enum.GetName(typeof(ChartType), chartType);
            throw new ArgumentException("Data for ScatterCharts with one Series, needs to be Numeric, currently " + name + " is selected.");
        }
        return new NpoiChartSeries(chartSeries);
    }

    /// <summary>
    /// NoLegend is handled separately because it removes the legend, whereas every other value
    /// creates a legend if needed and then positions it.
    /// </summary>
    public void SetLegendPosition(LegendPosition position)
    {
        if (position == LegendPosition.NoLegend)
        {
            NativeChart.DeleteLegend();
            return;
        }
        // Subtracting one maps an IronXL value to the NPOI value directly below it, so IronXL
        // value k becomes NPOI value k-1. This only holds while the IronXL enum is offset by one
        // from NPOI's.
        NativeChart.GetOrCreateLegend().Position = (global::NPOI.SS.UserModel.Charts.LegendPosition)(position - 1);
    }

    public void SetTitle(string title)
    {
        NativeChart.SetTitle(title);
        // Turning overlay off keeps the title outside the plot area rather than drawn over it.
        NativeChart.SetTitleOverlay(false);
    }

    /// <summary>
    /// Should come after all AddSeries calls, since it plots whatever the container holds at that
    /// moment. For Line, Column, Area and Bar, if every cell in the last recorded category range is
    /// a date, the first cell's format string becomes the category axis format. Axes already on the
    /// chart at the bottom or left are reused and only missing ones are created, so the chart does
    /// not gain duplicate axes.
    /// </summary>
    public void Plot()
    {
        bool isDateCategory = false;
        IronXL.Range categoryCells = null;
        if (CategoryRange != null)
        {
            categoryCells = new IronXL.Range(CategoryRange, Sheet.NativeSheet, Sheet.WorkBook);
            // Stays false when no category range was recorded, as after only Scatter or Pie
            // series, so categoryCells is dereferenced only when it was built.
            isDateCategory = categoryCells.All((Cell cell) => cell.IsDateTime);
        }
        switch (CurrentChartType)
        {
            case ChartType.Line:
            case ChartType.Column:
            case ChartType.Area:
            {
                List<global::NPOI.SS.UserModel.Charts.IChartAxis> axes = NativeChart.GetAxis();
                global::NPOI.SS.UserModel.Charts.IChartAxis categoryAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom) ?? NativeChart.ChartAxisFactory.CreateCategoryAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom);
                if (isDateCategory)
                {
                    categoryAxis.NumberFormat = categoryCells.First().FormatString;
                }
                global::NPOI.SS.UserModel.Charts.IChartAxis valueAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Left) ?? NativeChart.ChartAxisFactory.CreateValueAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Left);
                ((global::NPOI.SS.UserModel.Charts.IValueAxis)valueAxis).SetCrossBetween(global::NPOI.SS.UserModel.Charts.AxisCrossBetween.Between);
                NativeChart.Plot(ChartData, new global::NPOI.SS.UserModel.Charts.IChartAxis[2] { categoryAxis, valueAxis });
                break;
            }
            case ChartType.Scatter:
            {
                List<global::NPOI.SS.UserModel.Charts.IChartAxis> axes = NativeChart.GetAxis();
                // Scatter uses value axes on both sides because both coordinates are numeric, so
                // no date format is applied.
                global::NPOI.SS.UserModel.Charts.IChartAxis bottomAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom) ?? NativeChart.ChartAxisFactory.CreateValueAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom);
                global::NPOI.SS.UserModel.Charts.IChartAxis leftAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Left) ?? NativeChart.ChartAxisFactory.CreateValueAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Left);
                ((global::NPOI.SS.UserModel.Charts.IValueAxis)leftAxis).SetCrossBetween(global::NPOI.SS.UserModel.Charts.AxisCrossBetween.Between);
                NativeChart.Plot(ChartData, new global::NPOI.SS.UserModel.Charts.IChartAxis[2] { bottomAxis, leftAxis });
                break;
            }
            case ChartType.Pie:
                // A pie has no axes, so an empty array is passed.
                NativeChart.Plot(ChartData, Array.Empty<global::NPOI.SS.UserModel.Charts.IChartAxis>());
                break;
            case ChartType.Bar:
            {
                List<global::NPOI.SS.UserModel.Charts.IChartAxis> axes = NativeChart.GetAxis();
                // The axes are swapped here: values run along the bottom and categories up the
                // left, which draws the bars horizontally. The array below still lists the
                // category axis first, as the other axis-based types do.
                global::NPOI.SS.UserModel.Charts.IChartAxis valueAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom) ?? NativeChart.ChartAxisFactory.CreateValueAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Bottom);
                global::NPOI.SS.UserModel.Charts.IChartAxis categoryAxis = axes.FirstOrDefault((global::NPOI.SS.UserModel.Charts.IChartAxis axis) => axis.Position == global::NPOI.SS.UserModel.Charts.AxisPosition.Left) ?? NativeChart.ChartAxisFactory.CreateCategoryAxis(global::NPOI.SS.UserModel.Charts.AxisPosition.Left);
                if (isDateCategory)
                {
                    categoryAxis.NumberFormat = categoryCells.First().FormatString;
                }
                ((global::NPOI.SS.UserModel.Charts.IValueAxis)valueAxis).SetCrossBetween(global::NPOI.SS.UserModel.Charts.AxisCrossBetween.Between);
                NativeChart.Plot(ChartData, new global::NPOI.SS.UserModel.Charts.IChartAxis[2] { categoryAxis, valueAxis });
                break;
            }
        }
    }
}
/// <summary>
/// A thin wrapper whose Title reads and writes straight through to the NPOI series, so nothing is
/// cached here.
/// </summary>
internal class NpoiChartSeries : IChartSeries
{
    private readonly global::NPOI.SS.UserModel.Charts.IChartSeries _series;

    internal NpoiChartSeries(global::NPOI.SS.UserModel.Charts.IChartSeries series)
    {
        _series = series;
    }

    internal global::NPOI.SS.UserModel.Charts.IChartSeries NativeSeries => _series;

    public string Title
    {
        get
        {
            // Returns the title string stored on the NPOI series.
            return NativeSeries.GetTitleString();
        }
        set
        {
            NativeSeries.SetTitle(value);
        }
    }
}
