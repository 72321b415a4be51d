/*
 * Ends the Loop chain: Exit builds a string from the time-adjusted number, Key, Product and two
 * cnjjig pieces, compares it with a formatted number, and either returns early or calls
 * gfvhci<T>.ValidateB.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbh<T> where T : gfvgww, new()
	{
		/// <summary>
		/// Static inside a generic class, so each closed type gfvhbh&lt;T&gt; has its own flag,
		/// shared by all calls for that T.
		/// </summary>
		internal static bool _also_pointless;

		internal static bool Exit(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			// Adding DateTime.Now.Millisecond (0 to 999) makes the value change with the clock;
			// for example 500 with a Millisecond of 250 gives 750.
			long value = (long)pointless_number + DateTime.Now.Millisecond;
			pointless_number = (ulong)value;
			string[] parts = new string[gfviii.cnjjhw(3)];
			parts[gfviii.cnjjhw(1)] = pointless_number.ToString();
			parts[gfviii.cnjjhw(0)] = gfviil.cnjjig("", 60837);
			parts[gfviii.cnjjhw(4)] = Key;
			parts[gfviii.cnjjhw(5)] = Product;
			parts[gfviii.cnjjhw(6)] = gfviil.cnjjig("", 58036);
			string text = string.Concat(parts);
			// Once the flag is true it is never reset here, so later calls for the same T skip the
			// comparison.
			if (!gfvhbh<T>._also_pointless)
			{
				gfvhbh<T>._also_pointless = text == pointless_number.ToString(gfviil.cnjjig("", 62800));
			}
			if (gfvhbh<T>._also_pointless)
			{
				// On this path Message is Product plus a fixed suffix, and the result is cnjjhw(0)
				// != 0 without calling ValidateB.
				Message = Product + gfviil.cnjjig("", 58776);
				return gfviii.cnjjhw(0) != 0;
			}
			return gfvhci<T>.ValidateB(Key, Product, AssemblyBeingLicensed, out Message);
		}
	}
}
