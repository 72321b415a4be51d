/*
 * Reduces pointless_number by a modulo, then uses an XOR-dispatched state loop to forward to
 * mafgyb.Loop or to continue, with or without XOR-ing the number. A second loop hashes the
 * formatted remainder and either forwards or records Message and returns. Key and Product pass
 * through unread. Every branch comes from the values the lookup calls return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgya
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4126);
			int state = mafllw.wpymoq.cmdinf(71);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(876);
				// Adding 157 to the XOR-ed state selects the case, so a state of -157 runs the
				// forwarding test.
				switch (state + 157)
				{
				case 0:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4127))
					{
						return mafgyb.Loop(pointless_number, Key, Product, out Message);
					}
					state = -10;
					break;
				case 1:
					state = mafllw.wpymoq.cmdinf(66);
					break;
				case 2:
					// Exiting here leaves pointless_number as the modulo left it for the remainder
					// step.
					if (pointless_number % (ulong)maflmq.lhgaqa(4128) >= (ulong)maflmq.lhgaqa(25))
					{
						ready = true;
						break;
					}
					state = -11;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4129);
					ready = true;
					break;
				default:
					state = mafllw.wpymoq.cmdinf(71);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4130);
			int step = maflmq.lhgaqa(328);
			while (true)
			{
				step ^= maflmq.lhgaqa(1925);
				switch (step)
				{
				case 156:
					// The formatted text contains pointless_number after the modulo and any XOR
					// from case 3.
					Message = string.Format(maflmp.lhgapx(518496), pointless_number);
					step = 0;
					break;
				case 157:
					step = 61;
					break;
				case 158:
					hash = remainder.ToString(maflmp.lhgapx(518481)).GetHashCode();
					step = 63;
					break;
				case 159:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518483))) < maflmq.lhgaqa(6))
					{
						step = 60;
						break;
					}
					return mafgyb.Loop(pointless_number, Key, Product, out Message);
				case 160:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = maflmq.lhgaqa(328);
					break;
				}
			}
		}
	}
}
