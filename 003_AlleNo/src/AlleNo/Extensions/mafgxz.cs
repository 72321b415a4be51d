/*
 * Shrinks pointless_number by a modulo and runs an XOR-dispatched state loop that may forward to
 * mafgya.Loop. Otherwise a second loop turns the remainder into a hashed string and either
 * forwards on its length or sets Message and returns a flag. Key and Product go through untouched,
 * and the lookup values decide each step.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxz
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4122);
			int state = mafllw.wpymoq.cmdinf(66);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(983);
				switch (state + 148)
				{
				case 0:
					state = -10;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4123))
					{
						return mafgya.Loop(pointless_number, Key, Product, out Message);
					}
					state = -12;
					break;
				case 2:
					// The threshold here uses lhgaqa(4) instead of the indices its sibling classes
					// use, so the exit condition is specific to this class.
					if (pointless_number % (ulong)maflmq.lhgaqa(4124) >= (ulong)maflmq.lhgaqa(4))
					{
						ready = true;
						break;
					}
					state = mafllw.wpymoq.cmdinf(77);
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4125);
					ready = true;
					break;
				default:
					state = mafllw.wpymoq.cmdinf(66);
					break;
				}
			}
			// The remainder is used only to build the hash string; the forwarded call still gets
			// the full pointless_number.
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(539);
			int step = maflmq.lhgaqa(1);
			while (true)
			{
				step ^= maflmq.lhgaqa(975);
				switch (step)
				{
				case 150:
					hash = remainder.ToString(maflmp.lhgapx(518526)).GetHashCode();
					step = 14;
					break;
				case 151:
					step = 1;
					break;
				case 152:
					// A hash of 7 gives "7", one character, so small hashes need a long appended
					// string to reach the threshold.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518520))) < maflmq.lhgaqa(6))
					{
						step = 15;
						break;
					}
					return mafgya.Loop(pointless_number, Key, Product, out Message);
				case 153:
					Message = string.Format(maflmp.lhgapx(518519), pointless_number);
					step = maflmq.lhgaqa(32);
					break;
				case 154:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = maflmq.lhgaqa(1);
					break;
				}
			}
		}
	}
}
