/*
 * Returns Gauss–Legendre rules by order, reusing the previous rule per thread, else looking up
 * qqypsa.yvlcej, else calling qqypsa.bsdiyt. A second overload rescales the unit rule to any
 * interval.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class GaussLegendreRuleCache
	{
		/// <summary>
		/// This per-thread single-entry memo only ever holds unit rules, because mapped rules are
		/// never stored.
		/// </summary>
		[ThreadStatic]
		private static GaussLegendreRule lastRule;

		public static GaussLegendreRule GetRule(int order)
		{
			if (lastRule != null && lastRule.Order == order)
			{
				return lastRule;
			}
			if (!qqypsa.yvlcej.TryGetValue(order, out lastRule))
			{
				lastRule = qqypsa.bsdiyt(order, qqytdz.bvtfwk(88));
			}
			return lastRule;
		}

		/// <summary>
		/// Builds new arrays on every call. The cached unit rule is left unchanged.
		/// </summary>
		public static GaussLegendreRule GetRule(double intervalBegin, double intervalEnd, int order)
		{
			return MapToInterval(intervalBegin, intervalEnd, GetRule(order));
		}

		/// <summary>
		/// Unfolds the stored half rule into all rule.Order nodes, mirrored around the interval
		/// center. Weights are scaled by halfLength because dx = halfLength·dt. Example: on [0, 4],
		/// a unit node 0.5 maps to 3 and 1, and its weight doubles.
		/// </summary>
		private static GaussLegendreRule MapToInterval(double intervalBegin, double intervalEnd, GaussLegendreRule rule)
		{
			double[] abscissas = new double[rule.Order];
			// Example: order 3 gives halfOrder 2. Step i = 1 fills slots 2 and 0 from source 1,
			// and step i = 2 writes middle slot 1 twice, the second time with the negated
			// abscissa.
			int halfOrder = rule.Order + 1 >> 1;
			double center = 0.5 * (intervalEnd + intervalBegin);
			double halfLength = 0.5 * (intervalEnd - intervalBegin);
			double[] unitAbscissas = rule.Abscissas;
			double[] unitWeights = rule.Weights;
			double[] weights = new double[rule.Order];
			for (int i = 1; i <= halfOrder; i++)
			{
				int upper = rule.Order - i;
				int lower = i - 1;
				int source = halfOrder - i;
				abscissas[upper] = unitAbscissas[source] * halfLength + center;
				abscissas[lower] = -unitAbscissas[source] * halfLength + center;
				weights[upper] = unitWeights[source] * halfLength;
				weights[lower] = unitWeights[source] * halfLength;
			}
			return new GaussLegendreRule(intervalBegin, intervalEnd, rule.Order, abscissas, weights);
		}
	}
}
