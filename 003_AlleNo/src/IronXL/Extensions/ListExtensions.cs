/*
 * Adds two List<T> helpers whose results depend on values from yexryu.qobowp rather than on
 * literal constants.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal static class ListExtensions
	{
		public static bool IsNullOrEmpty<T>(this List<T> list)
		{
			// A null list takes the second branch, so this call never dereferences it.
			if (list != null)
			{
				return list.Count == yexryu.qobowp(1);
			}
			return yexryu.qobowp(0) != 0;
		}

		public static T GetFirst<T>(this List<T> list)
		{
			// The index comes from qobowp(1), so an empty list makes the indexer throw
			// ArgumentOutOfRangeException.
			return list[yexryu.qobowp(1)];
		}
	}
}
