/*
 * Chained hash table that returns one shared string instance per distinct character sequence.
 * Intern hashes the string with a per-process seed and walks that bucket's chain. On a hit it
 * returns the stored instance, and on a miss it hands the string and its hash to vycvsk. vycvsn
 * runs the same hash over a char range and only looks up, returning null on a miss. Grow relinks
 * the entries into a larger array.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed partial class StringInterner : pympwn
	{
		private class Entry
		{
			internal readonly string Value;

			internal readonly int Hash;

			internal Entry Next;

			internal Entry(string val, int hash, Entry next)
			{
				Value = val;
				Hash = hash;
				Next = next;
			}
		}

		/// <summary>
		/// The seed is set once per process from TickCount, so stored Hash values and bucket
		/// placement are only meaningful within one run.
		/// </summary>
		private static readonly int s_hashOffset;

		private int _count;

		private Entry[] _buckets;

		static StringInterner()
		{
			s_hashOffset = Environment.TickCount;
		}

		/// <summary>
		/// The bucket index is hash &amp; _mask; the field initializer runs before the constructor
		/// body, which sizes _buckets to _mask + 1 slots.
		/// </summary>
		private int _mask = pymsha.mckicj(311);

		public StringInterner()
		{
			_buckets = new Entry[_mask + 1];
		}

		public override string vycvsn(char[] chars, int start, int len)
		{
			if (len == 0)
			{
				return string.Empty;
			}
			int num = len + s_hashOffset;
			// Folding the first char outside the loop gives the same value as Intern's loop from
			// index 0, so both methods reach the same entry.
			num += num << 7 ^ chars[start];
			int num2 = start + len;
			for (int i = start + 1; i < num2; i++)
			{
				num += num << 7 ^ chars[i];
			}
			// These shifts must match Intern's exactly, or a string interned there would be
			// searched for in a different bucket here.
			num -= num >> pymsha.mckicj(37);
			num -= num >> 11;
			num -= num >> pymsha.mckicj(3);
			for (Entry entry = _buckets[num & _mask]; entry != null; entry = entry.Next)
			{
				if (entry.Hash == num && EqualsStr(entry.Value, chars, start, len))
				{
					return entry.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Null throws ArgumentNullException; an empty string returns string.Empty and is not
		/// stored.
		/// </summary>
		public string Intern(string s)
		{
			if (s == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(527688));
			}
			int length = s.Length;
			if (length == 0)
			{
				return string.Empty;
			}
			int num = length + s_hashOffset;
			for (int i = 0; i < s.Length; i++)
			{
				num += num << 7 ^ s[i];
			}
			num -= num >> pymsha.mckicj(37);
			num -= num >> 11;
			num -= num >> pymsha.mckicj(3);
			for (Entry entry = _buckets[num & _mask]; entry != null; entry = entry.Next)
			{
				if (entry.Hash == num && entry.Value.Equals(s, StringComparison.Ordinal))
				{
					return entry.Value;
				}
			}
			return vycvsk(s, num);
		}

		/// <summary>
		/// Entries are relinked rather than copied, reusing their stored Hash, and their order
		/// within a chain reverses. Example: mask 7 becomes 15, and hash 26 moves from bucket 2 to
		/// bucket 10.
		/// </summary>
		private void Grow()
		{
			Entry[] buckets = _buckets;
			int newMask = _mask * 2 + 1;
			Entry[] array = new Entry[newMask + 1];
			for (int i = 0; i < buckets.Length; i++)
			{
				Entry entry = buckets[i];
				while (entry != null)
				{
					int index = entry.Hash & newMask;
					Entry next = entry.Next;
					entry.Next = array[index];
					array[index] = entry;
					entry = next;
				}
			}
			_buckets = array;
			_mask = newMask;
		}

		/// <summary>
		/// The length check comes first; the caller must keep offset + len within chars.
		/// </summary>
		private static bool EqualsStr(string str1, char[] chars, int offset, int len)
		{
			if (str1.Length != len)
			{
				return false;
			}
			for (int i = 0; i < str1.Length; i++)
			{
				if (str1[i] != chars[offset + i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
