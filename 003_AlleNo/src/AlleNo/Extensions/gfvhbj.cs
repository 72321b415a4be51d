/*
 * First link of the two-argument chain: reduces the number, forwards to gfvhbk<T>.Loop above a
 * threshold, otherwise may XOR it and returns cnjjhw(1) != 0 or forwards based on the length of
 * the formatted remainder.
 */
using System;
using System.Linq;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbj<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key)
		{
			pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3264);
			// The decimal conversion compares against cnjjhw(155) without narrowing the ulong.
			if ((decimal)pointless_number >= new decimal(gfviii.cnjjhw(155)))
			{
				return gfvhbk<T>.Loop(pointless_number, Key);
			}
			if (pointless_number % (ulong)gfviii.cnjjhw(1625) < (ulong)gfviii.cnjjhw(36))
			{
				pointless_number ^= (ulong)gfviii.cnjjhw(3265);
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3266);
			// The remainder text plus a suffix is checked against cnjjhw(5) characters; a shorter
			// string ends the chain here with a direct bool.
			if ((remainder.ToString(gfviil.cnjjig("", 62588)) + gfviil.cnjjig("", 63472)).ToArray().Count() < gfviii.cnjjhw(5))
			{
				return gfviii.cnjjhw(1) != 0;
			}
			return gfvhbk<T>.Loop(pointless_number, Key);
		}
	}
}
