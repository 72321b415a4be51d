/*
 * Exposes a wrapped hkoays series as IChartSeries, passing Title reads and writes to its meoinq
 * and meoinp calls.
 */
using IronXL.Drawing.Charts;

namespace IronXL.Extensions
{
	internal class ChartSeriesWrapper : IChartSeries
	{
		private readonly hkoays series;

		internal hkoays Series => series;

		public string Title
		{
			get
			{
				return Series.meoinq();
			}
			set
			{
				Series.meoinp(value);
			}
		}

		internal ChartSeriesWrapper(hkoays source)
		{
			series = source;
		}
	}
}
