/*
 * Adapts a chart object (hkoawl) to IChart for one worksheet. The constructor picks a single
 * type-specific plot object from DiagramBase.rsnwpu according to ChartType, and every later
 * AddSeries call feeds series into that same object. AddSeries parses the address strings against
 * the sheet, checks that the relevant cells are numeric, casts the plot object to the matching
 * generic type and passes it the cell data, recording some ranges in UsedRange. Plot then finds or
 * creates the two axes, applies a date format when every recorded cell is a date, and hands the
 * plot object and axes to DiagramBase.mlbvkb. Series added after a Plot call do not affect the
 * date check that call made.
 */
using System;
using System.Linq;
using IronXL.Drawing;
using IronXL.Drawing.Charts;
using NPOI.SS.UserModel;
namespace IronXL.Extensions
{
    class hknysp : IChart
    {
        internal hknysp(hkoawl diagram, WorkSheet workSheet, ChartType type, IClientAnchor anchor)
        {
            DiagramBase = diagram;
            Sheet = workSheet;
            mType = type;
            mPosition = new Position(anchor);
            // Each cast in AddSeries relies on the getter chosen here for the same type. For
            // example, Scatter gets string x values here, matching the hkoazd<string, double> cast
            // there.
            switch (type)
            {
                case ChartType.Area:
                    mPlotGetter = DiagramBase.rsnwpu.wohnnu<double, double>();
                    break;
                case ChartType.Line:
                    mPlotGetter = DiagramBase.rsnwpu.wohnnr<double, double>();
                    break;
                case ChartType.Pie:
                    mPlotGetter = DiagramBase.rsnwpu.wohnnq<double, double>();
                    break;
                case ChartType.Scatter:
                    mPlotGetter = DiagramBase.rsnwpu.wohnnt<string, double>();
                    break;
                case ChartType.Bar:
                    mPlotGetter = DiagramBase.rsnwpu.wohnns<double, double>();
                    break;
                case ChartType.Radar:
                    mPlotGetter = DiagramBase.rsnwpu.wohnnv<double, double>();
                    break;
            }
        }
        readonly hkoawl DiagramBase;
        internal hkoawl Diagram
        {
            get { return DiagramBase; }
        }
        readonly ChartType mType;
        ChartType Type
        {
            get { return mType; }
        }
        readonly WorkSheet Sheet;
        WorkSheet sheet
        {
            get { return Sheet; }
        }
        readonly Position mPosition;
        public Position Position
        {
            get { return mPosition; }
        }

        /// <summary>
        /// Created once in the constructor and shared by all AddSeries calls, so every series of
        /// this chart goes to the same plot object.
        /// </summary>
        readonly hkoayo mPlotGetter;
        hkoayo PlotGetter
        {
            get { return mPlotGetter; }
        }

        /// <summary>
        /// Accumulates the ranges whose cell types decide the axis format in Plot. It holds the x
        /// range for Line, Area and Radar and the y range for Bar, and nothing is recorded for Pie
        /// or Scatter.
        /// </summary>
        readonly hknyrq mUsedRange = new hknyrq();
        hknyrq UsedRange
        {
            get { return mUsedRange; }
        }
        /// <summary>
        /// Add series to chart
        /// </summary>
        /// <param name="xRange">Range for x data</param>
        /// <param name="yRange">Range for y data</param>
        public IChartSeries AddSeries(string xRange, string yRange)
        {
            var x = new RangeAddress(xRange, sheet.qxpylg);
            var y = new RangeAddress(yRange, sheet.qxpylg);
            var xr = new Range(x, sheet.qxpylg, sheet.WorkBook);
            var yr = new Range(y, sheet.qxpylg, sheet.WorkBook);
            hkoays plot = null;
            // LINQ All returns true for an empty sequence, so a range with no cells passes the
            // numeric check.
            var xIsNumeric = xr.All(c => c.IsNumeric);
            var yIsnumeric = yr.All(c => c.IsNumeric);
            // Line, Area, Pie, Scatter and Radar test only the y cells, while Bar tests only the x
            // cells.
            switch (Type)
            {
                case ChartType.Line:
                    if (yIsnumeric)
                    {
                        plot = ((hkoayz<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                        UsedRange.vcmtaj(x);
                    }
                    else
                        throw new ArgumentException("");
                    break;
                case ChartType.Area:
                    if (yIsnumeric)
                    {
                        plot = ((hkoayt<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                        UsedRange.vcmtaj(x);
                    }
                    else
                        throw new ArgumentException("");
                    break;
                case ChartType.Pie:
                    if (yIsnumeric)
                    {
                        plot = ((hkoazf<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                    }
                    else
                        throw new ArgumentException("");
                    break;
                case ChartType.Scatter:
                    if (yIsnumeric)
                    {
                        // Scatter reads the x cells with fcicnm rather than fcicnl, matching the
                        // string first type argument of the plot getter built for Scatter.
                        plot = ((hkoazd<string, double>)PlotGetter).xwnulh(hkoayv.fcicnm(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                    }
                    else
                        throw new ArgumentException("");
                    break;
                case ChartType.Bar:
                    if (xIsNumeric)
                    {
                        plot = ((hkoayk<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                        // Bar records the y range instead of x, because in Plot the date format
                        // for Bar goes on the bjsked 1 axis.
                        UsedRange.vcmtaj(y);
                    }
                    else
                        throw new ArgumentException("");

                    break;
                case ChartType.Radar:
                    if (yIsnumeric)
                    {
                        plot = ((hkoaye<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv), hkoayv.fcicnl(sheet.qxpylg, y.rvbmpv));
                        UsedRange.vcmtaj(x);
                    }
                    else
                        throw new ArgumentException("");
                    break;

            }
                return new hknysq(plot);
         }
        /// <summary>
        /// Add pie chart series to chart
        /// </summary>

        /// <param name="valuesRange">Range of values</param>
        public IChartSeries AddSeries(string valuesRange) 
        {
            var x = new RangeAddress(valuesRange, sheet.qxpylg);
            var xr = new Range(x, sheet.qxpylg, sheet.WorkBook);
            hkoays plot = null;
            var isNumeric = xr.All(c => c.IsNumeric);
          
            if (Type != ChartType.Pie)
                throw new ArgumentException("This method works only for pie charts. Current chart type is:" + Enum.GetName(typeof(ChartType), Type) + ". Please specify xRange and yRange coordinates");
            if (isNumeric)
            {
               // Uses the one-argument xwnulh, so only values are supplied. Nothing is added to
               // UsedRange, and the Pie branch of Plot does not use the date check anyway.
               plot = ((hkoazf<double, double>)PlotGetter).xwnulh(hkoayv.fcicnl(sheet.qxpylg, x.rvbmpv));
            }
            else
                throw new ArgumentException("");
            return new hknysq(plot);
        }
        /// <summary>
        /// Set legend position
        /// </summary>
        /// <param name="position">Legend position</param>
        public void SetLegendPosition(LegendPosition position)
        {
            // None calls mlbvjz instead of setting a position. Every other value is shifted down
            // by one before the cast to hkoayy, so an enum value of 3 becomes 3 - 1 = 2.
            if (position == LegendPosition.None)
                DiagramBase.mlbvjz();
            else
                DiagramBase.mlbvjy().rsilje =
                   (hkoayy)((int)position - 1);
        }

        /// <summary>
        /// Set title of plot(chart)
        /// </summary>
        /// <param name="title">Title of plot</param>
        public void SetTitle(string title)
        {
           // The title is passed straight to the diagram and no local state keeps it.
           DiagramBase.mlbvkc(title);
            
        }
        /// <summary>
        /// Plots the chart/diagram
        /// </summary>
        public void Plot()
        {
            var isDate = false;
            Range usedRange = null;
            // When nothing was recorded, usedRange stays null and isDate stays false. The later
            // usedRange.First() calls therefore run only when isDate is true and the range exists,
            // and the first cell's format string is used for the whole axis.
            if (UsedRange.Any())
            {
                usedRange = new Range(UsedRange, Sheet.qxpylg, Sheet.WorkBook);
                isDate = usedRange.All(c => c.IsDateTime);
            }
            switch(Type)
            {
                case ChartType.Line:
                    // Axes are looked up by bjsked value 0 or 1 among the existing ones and
                    // created only when missing, so repeated Plot calls can reuse them. For Line,
                    // Area, Bar and Radar, the axis that would be created by usjrbp is passed
                    // first and may take the date format. The one that would be created by usjrbo
                    // gets nopilc(0) and is passed second, and the hkoazh cast requires that axis
                    // to be of that type.
                    hkoaym xs= DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 0)??DiagramBase.rsnwpv.usjrbp(0);
                    if (isDate)
                        xs.bjskee = usedRange.First().FormatString;
                    var ys = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 1)
                        ?? DiagramBase.rsnwpv.usjrbo((hkoayj)1);
                    ((hkoazh)ys).nopilc(0);
                    DiagramBase.mlbvkb(PlotGetter,xs,ys);
                    return;
                case ChartType.Area:
                    hkoaym xs1 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 0)
                        ?? DiagramBase.rsnwpv.usjrbp(0);
                    if (isDate)
                        xs1.bjskee = usedRange.First().FormatString;
                    hkoaym ys1 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 1)
                        ?? DiagramBase.rsnwpv.usjrbo((hkoayj)1);
                    ((hkoazh)ys1).nopilc(0);
                    DiagramBase.mlbvkb(PlotGetter, xs1, ys1);
                    
                    return;
                // Both axes fall back to usjrbo here, and no date format is applied even when
                // isDate is true.
                case ChartType.Pie:
                    hkoaym xs2 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 0)
                                ?? DiagramBase.rsnwpv.usjrbo(0);
                    hkoaym ys2 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 1)
                        ?? DiagramBase.rsnwpv.usjrbo((hkoayj)1);
                    ((hkoazh)ys2).nopilc(0);
                    DiagramBase.mlbvkb(PlotGetter, xs2, ys2);
                    return;
                case ChartType.Scatter:
                    // Scatter passes no axes, so none are looked up or created and the date check
                    // has no effect.
                    DiagramBase.mlbvkb(PlotGetter);
                    return;
                case ChartType.Bar:
                    hkoaym xs3 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 0)
                        ?? DiagramBase.rsnwpv.usjrbo(0);
                    hkoaym ys3= DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 1)
                        ?? DiagramBase.rsnwpv.usjrbp((hkoayj)1);
                    if (isDate)
                        ys3.bjskee = usedRange.First().FormatString;
                    ((hkoazh)xs3).nopilc(0);
                    // The arguments are swapped relative to the other cases, putting the bjsked 1
                    // axis first. For Bar, that axis carries the recorded y range's date format.
                    DiagramBase.mlbvkb(PlotGetter, ys3, xs3);
                    return;
                case ChartType.Radar:
                    // Same pattern as Line: x falls back to usjrbp and may take the date format,
                    // while y falls back to usjrbo and gets nopilc(0).
                    hkoaym xs4= DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 0)
                        ?? DiagramBase.rsnwpv.usjrbp(0);
                    if (isDate)
                        xs4.bjskee = usedRange.First().FormatString;
                    hkoaym ys4 = DiagramBase.mlbvka().FirstOrDefault(x => (int)x.bjsked == 1)
                    ?? DiagramBase.rsnwpv.usjrbo((hkoayj)1);
                    ((hkoazh)ys4).nopilc(0);

                    DiagramBase.mlbvkb(PlotGetter, xs4, ys4);
                    return;
                
            }
        }
    }
}
