/*
 * Next link after gfvhbj<T>, same pattern with its own moduli and thresholds, forwarding to
 * gfvhbl<T>.Loop when the number is large or the remainder text is long enough.
 */
using System;
using System.Linq;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbk<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key)
		{
			pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3267);
			// The reduced number is compared as a decimal with cnjjhw(302); at or above it the
			// rest of this method is skipped.
			if ((decimal)pointless_number >= new decimal(gfviii.cnjjhw(302)))
			{
				return gfvhbl<T>.Loop(pointless_number, Key);
			}
			if (pointless_number % (ulong)gfviii.cnjjhw(3268) < (ulong)gfviii.cnjjhw(172))
			{
				// Applied only when the residue modulo cnjjhw(3268) is below cnjjhw(172), so the
				// remainder below uses the altered value.
				pointless_number ^= (ulong)gfviii.cnjjhw(3269);
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3270);
			if ((remainder.ToString(gfviil.cnjjig("", 59654)) + gfviil.cnjjig("", 60529)).ToArray().Count() < gfviii.cnjjhw(5))
			{
				return gfviii.cnjjhw(1) != 0;
			}
			return gfvhbl<T>.Loop(pointless_number, Key);
		}
	}
}
