/*
 * Cuts pointless_number down by a modulo, uses an XOR-driven state loop to decide whether to hand
 * off to mafgxt.Loop, and otherwise hashes the formatted remainder to choose between handing off
 * and returning with a Message. Key and Product are carried along without being read. Each branch
 * is chosen by the integers the lookup calls return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxs
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4096);
			int state = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(76);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(996);
				switch (state + 156)
				{
				case 0:
					if (pointless_number % (ulong)maflmq.lhgaqa(4097) >= (ulong)maflmq.lhgaqa(19))
					{
						ready = true;
						break;
					}
					state = -13;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(1827))
					{
						return mafgxt.Loop(pointless_number, Key, Product, out Message);
					}
					state = -16;
					break;
				case 2:
					state = -14;
					break;
				case 3:
					// The XOR changes pointless_number before the remainder is taken, so this path
					// produces a different remainder and hash from the exit in case 0.
					pointless_number ^= (ulong)maflmq.lhgaqa(4098);
					ready = true;
					break;
				default:
					state = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(76);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4099);
			int step = maflmq.lhgaqa(20);
			while (true)
			{
				step ^= maflmq.lhgaqa(994);
				switch (step)
				{
				case 147:
					// The remainder is formatted with a lookup-supplied format string, and that
					// string's GetHashCode feeds the length check in the next case; string hash
					// codes need not stay the same across processes or runtimes.
					hash = remainder.ToString(maflmp.lhgapx(518195)).GetHashCode();
					step = 1;
					break;
				case 148:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518189))) >= maflmq.lhgaqa(6))
					{
						return mafgxt.Loop(pointless_number, Key, Product, out Message);
					}
					step = maflmq.lhgaqa(6);
					break;
				case 149:
					step = 0;
					break;
				case 150:
					Message = string.Format(maflmp.lhgapx(518180), pointless_number);
					step = 2;
					break;
				case 151:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = maflmq.lhgaqa(20);
					break;
				}
			}
		}
	}
}
