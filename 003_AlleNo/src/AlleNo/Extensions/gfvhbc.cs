/*
 * Same link shape as gfvhbb<T>, forwarding to gfvhbd<T>.Loop. The selection loop reduces
 * pointless_number by cnjjhw(3241) and compares its residue against cnjjhw(3) rather than
 * cnjjhw(28). The step loop works on negative case labels and takes its start value from
 * gfvgvm.ctkeum(41), using the remainder modulo cnjjhw(201) for the hash.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbc<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3241);
			int state = gfviii.cnjjhw(80);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(182);
				switch (state - 112)
				{
				case 0:
					// The threshold here is cnjjhw(3), so the test that ends selection differs
					// from the earlier links.
					if (pointless_number % (ulong)gfviii.cnjjhw(3243) >= (ulong)gfviii.cnjjhw(3))
					{
						selected = true;
					}
					else
					{
						state = 24;
					}
					break;
				case 1:
					// Case 1 only changes state; the actual work happens on a later pass, once the
					// XOR produces another case.
					state = gfviii.cnjjhw(48);
					break;
				case 2:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3242))
					{
						return gfvhbd<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 27;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3244);
					selected = true;
					break;
				default:
					state = gfviii.cnjjhw(80);
					break;
				}
			}
			// The remainder is taken after any XOR from case 3, so it reflects the number that is
			// forwarded.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(201);
			int step = gfvgvm.ctkeum(41);
			while (true)
			{
				step ^= gfviii.cnjjhw(201);
				switch (step)
				{
				case -116:
					Message = string.Format(gfviil.cnjjig("", 57717), pointless_number);
					step = -8;
					break;
				case -115:
					hash = remainder.ToString(gfviil.cnjjig("", 63366)).GetHashCode();
					step = -25;
					break;
				case -114:
					step = -26;
					break;
				case -113:
					// A hash text whose length with the suffix stays below cnjjhw(5) sends step
					// back into the loop; at cnjjhw(5) or more, the call moves on to gfvhbd<T>.
					if ((hash.ToString() + gfviil.cnjjig("", 61239)).ToArray().Count() < gfviii.cnjjhw(5))
					{
						step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
						break;
					}
					return gfvhbd<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -112:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfvgvm.ctkeum(41);
					break;
				}
			}
		}
	}
}
