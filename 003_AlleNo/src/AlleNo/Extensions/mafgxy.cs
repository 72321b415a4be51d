/*
 * Reduces pointless_number by a modulo, then uses a state loop to forward to mafgxz.Loop, XOR the
 * number and exit, or exit as it is. The second loop hashes the remainder and either forwards or
 * fills Message and returns a flag from a lookup. Key and Product are passed on without use, and
 * the path rests only on lookup results.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxy
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4118);
			int state = maflmq.lhgaqa(26);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(994);
				switch (state - 155)
				{
				case 0:
					// This case compares a second modulo of the already reduced number against a
					// lookup threshold.
					if (pointless_number % (ulong)maflmq.lhgaqa(4120) >= (ulong)maflmq.lhgaqa(25))
					{
						ready = true;
						break;
					}
					state = 11;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4119))
					{
						return mafgxz.Loop(pointless_number, Key, Product, out Message);
					}
					state = maflmq.lhgaqa(33);
					break;
				case 2:
					state = 8;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4121);
					ready = true;
					break;
				default:
					state = maflmq.lhgaqa(26);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(693);
			int step = NPOI.SS.Formula.Loc.xnnlep(67);
			while (true)
			{
				step ^= maflmq.lhgaqa(3279);
				switch (step)
				{
				case -153:
					// The format string changes the text being hashed, so the same remainder can
					// give different hashes under different format lookups.
					hash = remainder.ToString(maflmp.lhgapx(518550)).GetHashCode();
					step = -10;
					break;
				case -152:
					Message = string.Format(maflmp.lhgapx(518544), pointless_number);
					step = -12;
					break;
				case -151:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518528))) < maflmq.lhgaqa(6))
					{
						step = -9;
						break;
					}
					return mafgxz.Loop(pointless_number, Key, Product, out Message);
				case -150:
					step = -11;
					break;
				case -149:
					// Message is set and the method returns here only when forwarding does not
					// happen.
					return maflmq.lhgaqa(1) != 0;
				default:
					step = NPOI.SS.Formula.Loc.xnnlep(67);
					break;
				}
			}
		}
	}
}
