/*
 * Forwards to gfvhbf<T>.Loop after the same two phases as the earlier links. Selection starts from
 * ljaltt(85) with an offset of 115, and its residue test uses cnjjhw(23) as the threshold. The
 * step loop starts from cnjjhw(3), XORs with cnjjhw(160), and forwards when the hash text plus
 * suffix reaches cnjjhw(5) characters.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbe<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3250);
			int state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(184);
				// Only XOR results from -115 to -112 select a case; anything else reloads
				// ljaltt(85).
				switch (state + 115)
				{
				case 0:
					state = -29;
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(3252) >= (ulong)gfviii.cnjjhw(23))
					{
						selected = true;
					}
					else
					{
						state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
					}
					break;
				case 2:
					// An early forward skips the remainder, hash and Message steps, so the next
					// link receives Message unassigned by this link.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3251))
					{
						return gfvhbf<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -32;
					break;
				case 3:
					// XOR with cnjjhw(3253) changes pointless_number before leaving selection, and
					// the remainder below is taken from the changed value.
					pointless_number ^= (ulong)gfviii.cnjjhw(3253);
					selected = true;
					break;
				default:
					state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3254);
			int step = gfviii.cnjjhw(3);
			while (true)
			{
				step ^= gfviii.cnjjhw(160);
				switch (step)
				{
				case 116:
					Message = string.Format(gfviil.cnjjig("", 58533), pointless_number);
					step = 10;
					break;
				case 117:
					// The test uses hash as it stands; case 119 must run on an earlier pass for it
					// to reflect the remainder.
					if ((hash.ToString() + gfviil.cnjjig("", 58838)).ToArray().Count() >= gfviii.cnjjhw(5))
					{
						return gfvhbf<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = 6;
					break;
				case 118:
					step = gfviii.cnjjhw(6);
					break;
				case 119:
					// Formatting the remainder with a cnjjig format string and hashing that text
					// gives the value whose digit count the length test checks.
					hash = remainder.ToString(gfviil.cnjjig("", 62421)).GetHashCode();
					step = 7;
					break;
				case 120:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(3);
					break;
				}
			}
		}
	}
}
