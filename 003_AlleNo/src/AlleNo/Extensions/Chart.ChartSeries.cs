/*
 * Wraps an NPOI chart series so that callers of the ObmerenXL series interface can read and set
 * its title, with both calls passed straight to it.
 */
using NPOI.SS.UserModel.Charts;

namespace AlleNo.Extensions
{
    internal class ChartSeries : ObmerenXL.Drawing.Charts.IChartSeries
    {
        private readonly IChartSeries _line;

        internal ChartSeries(IChartSeries line)
        {
            _line = line;
        }

        internal IChartSeries Series => this._line;

        public string Title
        {
            get { return Series.GetTitleString(); }
            set { Series.SetTitle(value); }
        }
    }
}
