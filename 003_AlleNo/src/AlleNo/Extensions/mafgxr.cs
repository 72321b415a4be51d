/*
 * Applies the same modulo, XOR-dispatched decision loop and remainder-hash check as the other Loop
 * classes in this chain, with its own lookup indices. Control either moves on to mafgxs.Loop with
 * the reduced number or ends here with a formatted Message. Key and Product pass through
 * untouched. The outcome depends on the lookup values alone.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxr
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4092);
			int state = maflmq.lhgaqa(323);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(983);
				// The case number is the XOR-ed state minus 159, so only results 159 to 162 reach
				// a real case, and every other value falls to default.
				switch (state - 159)
				{
				case 0:
					state = 5;
					break;
				case 1:
					if (pointless_number % (ulong)maflmq.lhgaqa(4094) >= (ulong)maflmq.lhgaqa(20))
					{
						ready = true;
						break;
					}
					state = maflmq.lhgaqa(289);
					break;
				case 2:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4093))
					{
						return mafgxs.Loop(pointless_number, Key, Product, out Message);
					}
					state = 58;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4095);
					ready = true;
					break;
				// Default restores the starting state, so the next XOR rebuilds the same first
				// dispatch value.
				default:
					state = maflmq.lhgaqa(323);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(975);
			int step = maflmq.lhgaqa(21);
			while (true)
			{
				step ^= maflmq.lhgaqa(975);
				switch (step)
				{
				case 155:
					hash = remainder.ToString(maflmp.lhgapx(518217)).GetHashCode();
					step = 10;
					break;
				case 156:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518219))) >= maflmq.lhgaqa(6))
					{
						return mafgxs.Loop(pointless_number, Key, Product, out Message);
					}
					step = 8;
					break;
				case 157:
					step = 11;
					break;
				case 158:
					// Message is filled only on this path; the forwarding returns leave it to the
					// next class in the chain.
					Message = string.Format(maflmp.lhgapx(518210), pointless_number);
					step = maflmq.lhgaqa(26);
					break;
				case 159:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = maflmq.lhgaqa(21);
					break;
				}
			}
		}
	}
}
