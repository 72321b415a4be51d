/*
 * Link that forwards to gfvhbe<T>.Loop. Start values for both loops come from gbqrlh, and the
 * switch adds 106 instead of subtracting, so negative XOR results select the cases. In the step
 * loop the length test is inverted relative to earlier links: reaching cnjjhw(5) forwards
 * immediately, and a shorter text continues the loop.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbd<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3245);
			int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(174);
				// Adding 106 means only XOR results from -106 to -103 reach cases 0 to 3; every
				// other value restarts from gbqrlh(24).
				switch (state + 106)
				{
				case 0:
					// The early forward fires when the reduced number is at least cnjjhw(3246), so
					// the modulus from cnjjhw(3245) sets how often this is possible.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3246))
					{
						return gfvhbe<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(3247) >= (ulong)gfviii.cnjjhw(28))
					{
						selected = true;
					}
					else
					{
						state = -13;
					}
					break;
				case 2:
					state = -14;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3248);
					selected = true;
					break;
				default:
					state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
					break;
				}
			}
			// Modulus cnjjhw(3249) bounds the remainder whose formatted text feeds the hash.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3249);
			int step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
			while (true)
			{
				step ^= gfviii.cnjjhw(184);
				switch (step)
				{
				case -112:
					// The hash is read before case -110 computes it on a pass, so the outcome
					// depends on the order in which the XOR sequence reaches these cases.
					if ((hash.ToString() + gfviil.cnjjig("", 63709)).ToArray().Count() >= gfviii.cnjjhw(5))
					{
						return gfvhbe<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = -1;
					break;
				case -111:
					Message = string.Format(gfviil.cnjjig("", 61965), pointless_number);
					step = -6;
					break;
				case -110:
					hash = remainder.ToString(gfviil.cnjjig("", 62543)).GetHashCode();
					step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
					break;
				case -109:
					step = -3;
					break;
				case -108:
					// Message here is whatever case -111 last assigned, or null if that case never
					// ran.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
					break;
				}
			}
		}
	}
}
