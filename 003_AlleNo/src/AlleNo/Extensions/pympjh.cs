/*
 * Returns a Gauss–Kronrod rule for a point count, trying a one-entry per-thread cache, then the
 * shared table, then utypps.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class pympjh
	{
		[ThreadStatic]
		private static pympjl cachedRule;

		public static pympjl vedhug(int pointCount)
		{
			if (pympjh.cachedRule != null && pympjh.cachedRule.xtohre == pointCount)
			{
				return pympjh.cachedRule;
			}
			// On a miss TryGetValue nulls the slot before utypps refills it; the built rule stays
			// only in this thread's slot.
			if (!pympjg.arxkur.TryGetValue(pointCount, out pympjh.cachedRule))
			{
				pympjh.cachedRule = pympjg.utypps(pointCount, pymsha.mckicm(76));
			}
			return pympjh.cachedRule;
		}
	}
}
