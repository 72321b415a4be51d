/*
 * Returns a Gauss–Kronrod rule by order, reusing the previous rule on the same thread, else a
 * precomputed rule, else a newly generated one.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class GaussKronrodRuleCache
	{
		/// <summary>
		/// Each thread keeps its own single-entry memo, so no locking is needed. A generated rule
		/// lives only here and is not added to PrecomputedRules.
		/// </summary>
		[ThreadStatic]
		private static GaussKronrodRule lastRule;

		public static GaussKronrodRule GetRule(int order)
		{
			if (lastRule != null && lastRule.Order == order)
			{
				return lastRule;
			}
			if (!GaussKronrodRuleGenerator.PrecomputedRules.TryGetValue(order, out lastRule))
			{
				lastRule = GaussKronrodRuleGenerator.Generate(order, qqytdz.bvtfwk(88));
			}
			return lastRule;
		}
	}
}
