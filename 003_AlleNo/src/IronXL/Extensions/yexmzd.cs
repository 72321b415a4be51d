/*
 * An immutable from/to pair used as the dictionary key for timings, so reports with equal strings
 * find the same yexmzc.
 */
using System;

namespace IronXL.Extensions
{
	internal struct yexmzd : IEquatable<yexmzd>
	{
		public yexmzd(string from, string to)
		{
			bool flag = from == null;
			if (flag)
			{
				throw new ArgumentNullException("From");
			}
			bool flag2 = to == null;
			if (flag2)
			{
				throw new ArgumentNullException("To");
			}
			this.From = from;
			this.To = to;
		}

		public bool Equals(yexmzd other)
		{
			// Compares both strings ordinally with string.Equals.
			return string.Equals(this.From, other.From) && string.Equals(this.To, other.To);
		}

		public override int GetHashCode()
		{
			// XOR gives (a, b) and (b, a) the same hash; Equals still tells them apart.
			return yexnbj.qwjktv(this.From) ^ yexnbj.qwjktv(this.To);
		}

		public readonly string From;

		public readonly string To;
	}
}
