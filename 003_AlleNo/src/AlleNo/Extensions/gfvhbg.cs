/*
 * Last Loop link before the chain reaches gfvhbh<T>.Exit, using the same selection-then-step
 * pattern. Selection starts from gbqrlh(28) with an offset of 115 and tests the residue modulo
 * cnjjhw(1608). The step loop XORs with cnjjhw(295) and hands the call to Exit either early or
 * when the hash text reaches cnjjhw(5) characters.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbg<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3259);
			int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(134);
				// XOR results from -115 to -112 select cases 0 to 3; anything else resets to
				// gbqrlh(28).
				switch (state + 115)
				{
				case 0:
					state = -4;
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(1608) >= (ulong)gfviii.cnjjhw(28))
					{
						selected = true;
					}
					else
					{
						state = -31;
					}
					break;
				case 2:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3260))
					{
						// Exit receives the reduced number, which it then offsets with the current
						// millisecond.
						return gfvhbh<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					// The fallback state comes from prxies(21), a helper outside this namespace.
					state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3261);
					selected = true;
					break;
				default:
					state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3262);
			int step = gfviii.cnjjhw(9);
			while (true)
			{
				step ^= gfviii.cnjjhw(295);
				switch (step)
				{
				case 113:
					// The length test uses hash as last computed by case 114, or 0 if that case
					// has not yet run.
					if ((hash.ToString() + gfviil.cnjjig("", 61223)).ToArray().Count() >= gfviii.cnjjhw(5))
					{
						return gfvhbh<T>.Exit(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = 7;
					break;
				case 114:
					hash = remainder.ToString(gfviil.cnjjig("", 63008)).GetHashCode();
					step = gfviii.cnjjhw(3);
					break;
				case 115:
					Message = string.Format(gfviil.cnjjig("", 63316), pointless_number);
					step = 1;
					break;
				case 116:
					step = 0;
					break;
				case 117:
					// A direct return here means Exit and the validation after it are never
					// reached on this path.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(9);
					break;
				}
			}
		}
	}
}
