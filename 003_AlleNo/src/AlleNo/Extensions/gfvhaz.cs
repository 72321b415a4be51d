/*
 * Moves a licensing request one link along a chain of generic classes whose forwarding path leads
 * through gfvhba<T> and on to gfvhbh<T>.Exit. Loop reduces pointless_number with a modulus and
 * runs two switch loops whose cases are picked by XOR with gfviii.cnjjhw results. Each loop either
 * forwards every argument to gfvhba<T>.Loop or returns a bool taken from cnjjhw(1).
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhaz<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			// Message is an out parameter, so it is assigned first; paths that return without
			// reaching the formatting case leave it null.
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3228);
			int state = gfviii.cnjjhw(9);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(186);
				// Subtracting 106 maps the XOR result onto cases 0 to 3; any other value goes to
				// default, which reloads the start value before the next XOR.
				switch (state - 106)
				{
				case 0:
					if (pointless_number % (ulong)gfviii.cnjjhw(3117) >= (ulong)gfviii.cnjjhw(28))
					{
						selected = true;
					}
					else
					{
						state = 0;
					}
					break;
				case 1:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3229))
					{
						return gfvhba<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 7;
					break;
				case 2:
					state = 1;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3230);
					selected = true;
					break;
				default:
					state = gfviii.cnjjhw(9);
					break;
				}
			}
			// The second loop works only on this remainder and on hash, XOR-ing step with
			// cnjjhw(140) each pass and dispatching on the raw result.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3231);
			int step = gfviii.cnjjhw(71);
			while (true)
			{
				step ^= gfviii.cnjjhw(140);
				switch (step)
				{
				case 108:
					Message = string.Format(gfviil.cnjjig("", 60941), pointless_number);
					step = gfviii.cnjjhw(3);
					break;
				case 109:
					step = 24;
					break;
				case 110:
					hash = remainder.ToString(gfviil.cnjjig("", 59700)).GetHashCode();
					step = 26;
					break;
				case 111:
					// The count is the length of the hash text plus a suffix; once it reaches
					// cnjjhw(5) the call is forwarded rather than continuing the step loop.
					if ((hash.ToString() + gfviil.cnjjig("", 62210)).ToArray().Count() < gfviii.cnjjhw(5))
					{
						step = 25;
						break;
					}
					return gfvhba<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 112:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(71);
					break;
				}
			}
		}
	}
}
