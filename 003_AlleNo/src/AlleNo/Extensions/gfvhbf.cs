/*
 * Link that forwards to gfvhbg<T>.Loop. The selection loop reduces pointless_number by
 * cnjjhw(3255), forwards early above cnjjhw(3256), or XORs it with cnjjhw(3257). The step loop
 * starts from ppntgc(46) and dispatches on negative values, forwarding once the hash text reaches
 * cnjjhw(5) characters.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbf<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3255);
			int state = gfviii.cnjjhw(78);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(187);
				// Subtracting 109 gives cases 0 to 3 only for XOR results 109 to 112; other values
				// restart from cnjjhw(78).
				switch (state - 109)
				{
				case 0:
					// The divisor is cnjjhw(219) and the threshold cnjjhw(23); a lower residue
					// sets state to 3 so the next XOR picks another case.
					if (pointless_number % (ulong)gfviii.cnjjhw(219) >= (ulong)gfviii.cnjjhw(23))
					{
						selected = true;
					}
					else
					{
						state = 3;
					}
					break;
				case 1:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3256))
					{
						return gfvhbg<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 30;
					break;
				case 2:
					state = gfviii.cnjjhw(66);
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3257);
					selected = true;
					break;
				default:
					state = gfviii.cnjjhw(78);
					break;
				}
			}
			// The remainder is taken after any XOR from case 3, so the hash follows the value that
			// is forwarded.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3258);
			int step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
			while (true)
			{
				step ^= gfviii.cnjjhw(140);
				switch (step)
				{
				case -112:
					step = -27;
					break;
				case -111:
					hash = remainder.ToString(gfviil.cnjjig("", 59850)).GetHashCode();
					step = -26;
					break;
				case -110:
					// Message embeds pointless_number after its reduction and any XOR, not the
					// value the caller passed in.
					Message = string.Format(gfviil.cnjjig("", 63664), pointless_number);
					step = -31;
					break;
				case -109:
					// A shorter hash text keeps the loop running with step -25; at cnjjhw(5)
					// characters or more, the call passes to gfvhbg<T>.
					if ((hash.ToString() + gfviil.cnjjig("", 58534)).ToArray().Count() < gfviii.cnjjhw(5))
					{
						step = -25;
						break;
					}
					return gfvhbg<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -108:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
					break;
				}
			}
		}
	}
}
