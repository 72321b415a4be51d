/*
 * Holds a state value of type hknzas, a write-only last exception, and three dictionaries mapping
 * hknyxu string pairs to hknyxt event records.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class hknyxv
	{
		private hknzas state;

		private System.Exception lastException;

		/// <summary>
		/// Keyed by hknyxu, so an entry is found only by the same two strings in the same order.
		/// </summary>
		private readonly Dictionary<hknyxu, hknyxt> firstEntries;

		private readonly Dictionary<hknyxu, hknyxt> secondEntries;

		private readonly Dictionary<hknyxu, hknyxt> thirdEntries;

		public hknzas chbmhi
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		public System.Exception chbmhj
		{
			set
			{
				lastException = value;
			}
		}

		public Dictionary<hknyxu, hknyxt> chbmhk => firstEntries;

		public Dictionary<hknyxu, hknyxt> chbmhl => secondEntries;

		public Dictionary<hknyxu, hknyxt> chbmhm => thirdEntries;
	}
}
