/*
 * Exposes one series from a chart's data container and forwards Title reads and writes directly to
 * that series object.
 */
using IronXL.Drawing.Charts;

namespace IronXL.Extensions
{
	internal class SheetChartSeries : IChartSeries
	{
		private readonly yexozp series;

		internal yexozp Series => series;

		public string Title
		{
			get
			{
				return Series.searme();
			}
			set
			{
				Series.searmd(value);
			}
		}

		internal SheetChartSeries(yexozp series)
		{
			this.series = series;
		}
	}
}
