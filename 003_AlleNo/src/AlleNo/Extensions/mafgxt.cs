/*
 * Applies a modulo to pointless_number, then runs a state loop that may forward at once to
 * mafgxu.Loop, apply an XOR and continue, or continue unchanged. A second loop hashes the
 * remainder and either forwards or formats Message and returns. Key and Product are only passed
 * on. The lookup results alone decide the path.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxt
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(3882);
			int state = NPOI.SS.Formula.Loc.xnnlep(58);
			bool ready = false;
			while (!ready)
			{
				// The state is XOR-ed with the same lookup value each time round, so the default
				// branch's reset followed by this XOR repeats the first dispatch.
				state ^= maflmq.lhgaqa(995);
				switch (state + 159)
				{
				case 0:
					// The threshold test runs on the number that has already been reduced, so it
					// can only pass when the threshold is below that modulo's divisor.
					if (pointless_number >= (ulong)maflmq.lhgaqa(4100))
					{
						return mafgxu.Loop(pointless_number, Key, Product, out Message);
					}
					state = mafllw.wpymoq.cmdinf(78);
					break;
				case 1:
					state = -2;
					break;
				case 2:
					if (pointless_number % (ulong)maflmq.lhgaqa(4033) >= (ulong)maflmq.lhgaqa(26))
					{
						ready = true;
						break;
					}
					state = -8;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4101);
					ready = true;
					break;
				default:
					state = NPOI.SS.Formula.Loc.xnnlep(58);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(3060);
			int step = NPOI.SS.Formula.Loc.xnnlep(67);
			while (true)
			{
				step ^= maflmq.lhgaqa(986);
				switch (step)
				{
				case -157:
					hash = remainder.ToString(maflmp.lhgapx(518165)).GetHashCode();
					step = mafllw.wpymoq.cmdinf(78);
					break;
				case -156:
					// If this check runs before the hash case, hash is still 0, so the string
					// tested is "0" plus the appended text.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518167))) >= maflmq.lhgaqa(6))
					{
						return mafgxu.Loop(pointless_number, Key, Product, out Message);
					}
					step = -2;
					break;
				case -155:
					Message = string.Format(maflmp.lhgapx(518158), pointless_number);
					step = -4;
					break;
				case -154:
					step = -3;
					break;
				case -153:
					// The result is whatever lhgaqa(1) returns, compared with zero; it is not
					// computed from pointless_number, Key or Product.
					return maflmq.lhgaqa(1) != 0;
				default:
					step = NPOI.SS.Formula.Loc.xnnlep(67);
					break;
				}
			}
		}
	}
}
