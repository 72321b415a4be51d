/*
 * Trims pointless_number with a modulo, then runs two small state machines; in each, the next case
 * comes from XOR-ing a state value with a lookup result. It then either passes the same arguments
 * on to mafgxr.Loop or sets Message and returns a flag. Key and Product are only forwarded here.
 * Which path runs depends only on the integers returned by maflmq.lhgaqa and the other lookup
 * calls.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxq
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			// Casting the int lookup result to ulong wraps a negative value to a very large
			// divisor, and a zero result makes % throw DivideByZeroException.
			pointless_number %= (ulong)maflmq.lhgaqa(4088);
			int state = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(975);
				switch (state + 159)
				{
				case 0:
					state = mafllw.wpymoq.cmdinf(66);
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4089))
					{
						// A forwarded call hands back the callee's bool and Message as they are,
						// so nothing later in this method runs.
						return mafgxr.Loop(pointless_number, Key, Product, out Message);
					}
					state = -11;
					break;
				case 2:
					if (pointless_number % (ulong)maflmq.lhgaqa(4056) >= (ulong)maflmq.lhgaqa(32))
					{
						ready = true;
						break;
					}
					state = -14;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4090);
					ready = true;
					break;
				default:
					state = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4091);
			int step = mafllw.wpymoq.cmdinf(61);
			while (true)
			{
				step ^= maflmq.lhgaqa(985);
				switch (step)
				{
				case -151:
					Message = string.Format(maflmp.lhgapx(518240), pointless_number);
					step = -16;
					break;
				case -150:
					step = -9;
					break;
				case -149:
					hash = remainder.ToString(maflmp.lhgapx(518224)).GetHashCode();
					step = -15;
					break;
				case -148:
					// Count over the char array is just the string length: a hash of -12345
					// becomes "-12345", six characters, before the appended text is added.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518226))) < maflmq.lhgaqa(6))
					{
						step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
						break;
					}
					return mafgxr.Loop(pointless_number, Key, Product, out Message);
				case -147:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = mafllw.wpymoq.cmdinf(61);
					break;
				}
			}
		}
	}
}
