/*
 * Wraps an NPOI chart series and exposes its title as a read-write Title property, forwarding each
 * get and set to the wrapped series.
 */
using NPOI.SS.UserModel.Charts;
namespace IronXL.Drawing.Charts
{
    internal class ChartSeries : IChartSeries
    {
        private readonly NPOI.SS.UserModel.Charts.IChartSeries wrappedSeries;

        internal ChartSeries(NPOI.SS.UserModel.Charts.IChartSeries series)
        {
            wrappedSeries = series;
        }

        /// <summary>
        /// Returns the same series object that was passed to the constructor.
        /// </summary>
        internal NPOI.SS.UserModel.Charts.IChartSeries _seriesInternal =>wrappedSeries;

        public string Title
        {
            get { return _seriesInternal.GetTitleString(); }
            set { _seriesInternal.SetTitle(value); }
        }
      
    }
   
}
