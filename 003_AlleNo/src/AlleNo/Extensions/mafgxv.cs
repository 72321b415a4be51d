/*
 * Reduces pointless_number by a modulo, then steps through an XOR-dispatched loop that may forward
 * straight to mafgxw.Loop. Failing that, it hashes the remainder string and either forwards or
 * sets Message and returns a lookup-based flag. Key and Product pass through unread. Which of
 * these happens follows only from the lookup values.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxv
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4105);
			int state = maflmq.lhgaqa(368);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(996);
				switch (state - 158)
				{
				case 0:
					state = maflmq.lhgaqa(22);
					break;
				case 1:
					// Exiting here skips the XOR in case 3, so the remainder below comes from the
					// reduced number as it stands.
					if (pointless_number % (ulong)maflmq.lhgaqa(4107) >= (ulong)maflmq.lhgaqa(19))
					{
						ready = true;
						break;
					}
					state = 53;
					break;
				case 2:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4106))
					{
						return mafgxw.Loop(pointless_number, Key, Product, out Message);
					}
					state = 11;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4108);
					ready = true;
					break;
				default:
					state = maflmq.lhgaqa(368);
					break;
				}
			}
			// A zero divisor from this lookup would make % throw before the second loop starts.
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(375);
			int step = NPOI.SS.Formula.Loc.xnnlep(58);
			while (true)
			{
				step ^= maflmq.lhgaqa(2908);
				switch (step)
				{
				case -159:
					step = -1;
					break;
				case -158:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518625))) >= maflmq.lhgaqa(6))
					{
						return mafgxw.Loop(pointless_number, Key, Product, out Message);
					}
					step = -6;
					break;
				case -157:
					hash = remainder.ToString(maflmp.lhgapx(518616)).GetHashCode();
					step = -4;
					break;
				case -156:
					// string.Format fills the lookup-supplied template with the reduced, and
					// possibly XOR-ed, pointless_number, not its remainder.
					Message = string.Format(maflmp.lhgapx(518618), pointless_number);
					step = -5;
					break;
				case -155:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = NPOI.SS.Formula.Loc.xnnlep(58);
					break;
				}
			}
		}
	}
}
