/*
 * Applies a modulo to pointless_number, then runs a state loop that may forward to mafgyc.Loop or
 * exit, with or without an XOR of the number. A remainder-hash length test then either forwards or
 * sets Message and returns a lookup flag. Key and Product are forwarded as received, and the
 * outcome rests on the lookup results.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgyb
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4131);
			int state = maflmq.lhgaqa(7);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(985);
				// Subtracting 153 from the XOR-ed state gives the case; results outside 0 to 3
				// fall to default and restart from lhgaqa(7).
				switch (state - 153)
				{
				case 0:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4132))
					{
						return mafgyc.Loop(pointless_number, Key, Product, out Message);
					}
					state = 7;
					break;
				case 1:
					if (pointless_number % (ulong)maflmq.lhgaqa(4133) >= (ulong)maflmq.lhgaqa(19))
					{
						ready = true;
						break;
					}
					state = maflmq.lhgaqa(0);
					break;
				case 2:
					state = 6;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4134);
					ready = true;
					break;
				default:
					state = maflmq.lhgaqa(7);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4135);
			int step = mafllw.wpymoq.cmdinf(73);
			while (true)
			{
				step ^= maflmq.lhgaqa(3279);
				switch (step)
				{
				case -159:
					step = -2;
					break;
				case -158:
					// Reaching the threshold forwards at once; if hash has not been assigned yet,
					// it is still 0 and is counted as the single character "0".
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518474))) >= maflmq.lhgaqa(6))
					{
						return mafgyc.Loop(pointless_number, Key, Product, out Message);
					}
					step = -4;
					break;
				case -157:
					Message = string.Format(maflmp.lhgapx(518465), pointless_number);
					step = -6;
					break;
				case -156:
					hash = remainder.ToString(maflmp.lhgapx(518450)).GetHashCode();
					step = -3;
					break;
				case -155:
					// The returned flag is true only when lhgaqa(1) is non-zero, whatever the
					// inputs were.
					return maflmq.lhgaqa(1) != 0;
				default:
					step = mafllw.wpymoq.cmdinf(73);
					break;
				}
			}
		}
	}
}
