/*
 * Narrows pointless_number with a modulo, then uses a state-value XOR dispatch to forward to
 * mafgxv.Loop, optionally XOR the number, or fall through. After that, a formatted-remainder hash
 * decides between forwarding and returning with a Message. Key and Product are forwarded without
 * use, and every choice rests on the lookup calls' results.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxu
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4102);
			int state = maflmq.lhgaqa(362);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(1925);
				// Subtracting 148 maps the XOR-ed state onto cases 0 to 3; any other result resets
				// the state in default.
				switch (state - 148)
				{
				case 0:
					state = 52;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4103))
					{
						return mafgxv.Loop(pointless_number, Key, Product, out Message);
					}
					state = 54;
					break;
				case 2:
					// Passing this modulo test exits the loop without XOR-ing the number, unlike
					// case 3.
					if (pointless_number % (ulong)maflmq.lhgaqa(3179) >= (ulong)maflmq.lhgaqa(26))
					{
						ready = true;
						break;
					}
					state = 55;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4104);
					ready = true;
					break;
				default:
					state = maflmq.lhgaqa(362);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(889);
			int step = maflmq.lhgaqa(4);
			while (true)
			{
				step ^= maflmq.lhgaqa(976);
				switch (step)
				{
				case 154:
					Message = string.Format(maflmp.lhgapx(518655), pointless_number);
					step = 6;
					break;
				case 155:
					// The appended text counts toward the threshold too, so a longer lookup string
					// makes forwarding more likely for the same hash.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518632))) >= maflmq.lhgaqa(6))
					{
						return mafgxv.Loop(pointless_number, Key, Product, out Message);
					}
					step = 2;
					break;
				case 156:
					step = 4;
					break;
				case 157:
					hash = remainder.ToString(maflmp.lhgapx(518631)).GetHashCode();
					step = maflmq.lhgaqa(6);
					break;
				case 158:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = maflmq.lhgaqa(4);
					break;
				}
			}
		}
	}
}
