/*
 * Serves Gauss rules through a one-entry per-thread cache placed in front of a shared table and a
 * builder. It can also rescale a rule to any [lowerBound, upperBound]. pxofda reads the stored
 * arrays as the (count+1)/2 nodes of one side, innermost first, and mirrors them into a full
 * symmetric rule.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class pympjj
	{
		[ThreadStatic]
		private static pympjk cachedRule;

		public static pympjk pxofcy(int pointCount)
		{
			if (pympjj.cachedRule != null && pympjj.cachedRule.glrerw == pointCount)
			{
				return pympjj.cachedRule;
			}
			if (!pympji.amvlbd.TryGetValue(pointCount, out pympjj.cachedRule))
			{
				pympjj.cachedRule = pympji.lqutvj(pointCount, pymsha.mckicm(76));
			}
			return pympjj.cachedRule;
		}

		public static pympjk pxofcz(double lowerBound, double upperBound, int pointCount)
		{
			return pympjj.pxofda(lowerBound, upperBound, pympjj.pxofcy(pointCount));
		}

		private static pympjk pxofda(double lowerBound, double upperBound, pympjk rule)
		{
			double[] nodes = new double[rule.glrerw];
			// Shift binds looser than +, so this is (count+1)/2; count 3 gives 2.
			int half = rule.glrerw + 1 >> 1;
			double halfLength = 0.5 * (upperBound - lowerBound);
			double center = 0.5 * (upperBound + lowerBound);
			double[] weights = new double[rule.glrerw];
			for (int step = 1; step <= half; step += 1)
			{
				int upper = rule.glrerw - step;
				int source = half - step;
				int lower = step - 1;
				// For count 3, step 1 fills indices 2 and 0 from source 1, and step 2 writes index
				// 1 twice from source 0, the negated node last. Nodes are scaled by half the
				// interval and shifted to its centre; weights are only scaled.
				nodes[upper] = rule.glrers[source] * halfLength + center;
				weights[upper] = rule.glrert[source] * halfLength;
				weights[lower] = rule.glrert[source] * halfLength;
				nodes[lower] = -rule.glrers[source] * halfLength + center;
			}
			return new pympjk(lowerBound, upperBound, rule.glrerw, nodes, weights);
		}
	}
}
