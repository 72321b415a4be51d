/*
 * Holds one Gauss–Legendre quadrature rule: its order, node and weight arrays, and the interval
 * they belong to.
 */
namespace AlleNo.Extensions
{
	internal sealed class GaussLegendreRule
	{
		private readonly double[] abscissas;

		private readonly double[] weights;

		private readonly double intervalBegin;

		private readonly double intervalEnd;

		private readonly int order;

		internal double[] Abscissas => abscissas;

		internal double[] Weights => weights;

		internal double IntervalBegin => intervalBegin;

		internal double IntervalEnd => intervalEnd;

		internal int Order => order;

		/// <summary>
		/// The arrays are kept by reference, not copied.
		/// </summary>
		internal GaussLegendreRule(double intervalBegin, double intervalEnd, int order, double[] abscissas, double[] weights)
		{
			this.abscissas = abscissas;
			this.weights = weights;
			this.order = order;
			this.intervalBegin = intervalBegin;
			this.intervalEnd = intervalEnd;
		}

		/// <summary>
		/// Unit form on [-1, 1]. GaussLegendreRuleCache.MapToInterval reads its Abscissas and
		/// Weights as one half of the symmetric rule.
		/// </summary>
		internal GaussLegendreRule(int order, double[] abscissas, double[] weights)
			: this(-1.0, 1.0, order, abscissas, weights)
		{
		}
	}
}
