/*
 * Takes a modulo of pointless_number and dispatches on an XOR-ed state to forward to mafgxy.Loop,
 * XOR the number and move on, or move on unchanged. A remainder-string hash then chooses between
 * forwarding and setting Message before returning a flag. Key and Product are carried through
 * unread, with each branch set by the lookup values.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxx
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4113);
			int state = mafllw.wpymoq.cmdinf(78);
			bool ready = false;
			while (!ready)
			{
				state ^= maflmq.lhgaqa(996);
				// Adding 150 turns the XOR-ed state into a case number, so a state of -150 selects
				// case 0.
				switch (state + 150)
				{
				case 0:
					state = -2;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4114))
					{
						return mafgxy.Loop(pointless_number, Key, Product, out Message);
					}
					state = -8;
					break;
				case 2:
					if (pointless_number % (ulong)maflmq.lhgaqa(4115) >= (ulong)maflmq.lhgaqa(25))
					{
						ready = true;
						break;
					}
					state = -7;
					break;
				case 3:
					// After this XOR the number is not reduced again before the remainder is
					// taken, so it may exceed the earlier modulo's divisor.
					pointless_number ^= (ulong)maflmq.lhgaqa(4116);
					ready = true;
					break;
				default:
					state = mafllw.wpymoq.cmdinf(78);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4117);
			int step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
			while (true)
			{
				step ^= maflmq.lhgaqa(876);
				switch (step)
				{
				case -156:
					step = mafllw.wpymoq.cmdinf(66);
					break;
				case -155:
					Message = string.Format(maflmp.lhgapx(518572), pointless_number);
					step = -5;
					break;
				case -154:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518557))) < maflmq.lhgaqa(6))
					{
						step = -10;
						break;
					}
					return mafgxy.Loop(pointless_number, Key, Product, out Message);
				case -153:
					// The hash comes from the remainder's text in the given format, not from the
					// number itself, so equal remainders give equal hashes within one process.
					hash = remainder.ToString(maflmp.lhgapx(518548)).GetHashCode();
					step = -11;
					break;
				case -152:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
					break;
				}
			}
		}
	}
}
