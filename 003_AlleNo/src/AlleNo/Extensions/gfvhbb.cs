/*
 * Next link after gfvhba<T>, forwarding to gfvhbc<T>.Loop with the same argument list.
 * pointless_number is reduced by cnjjhw(3237) and passed through a selection loop that may forward
 * early or XOR it. A step loop then sets Message, computes a hash and tests its text length,
 * ending either in a forward or in a direct bool return.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhbb<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3237);
			int state = gfviii.cnjjhw(78);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(174);
				switch (state - 118)
				{
				case 0:
					// If the residue modulo cnjjhw(3239) is at least cnjjhw(28), selection ends
					// with pointless_number unchanged; otherwise state becomes 19 for the next
					// XOR.
					if (pointless_number % (ulong)gfviii.cnjjhw(3239) >= (ulong)gfviii.cnjjhw(28))
					{
						selected = true;
					}
					else
					{
						state = 19;
					}
					break;
				case 1:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3238))
					{
						return gfvhbc<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 28;
					break;
				case 2:
					state = gfviii.cnjjhw(38);
					break;
				case 3:
					// The XOR alters pointless_number before the remainder is taken, so this
					// branch changes both the remainder and any number later placed in Message.
					pointless_number ^= (ulong)gfviii.cnjjhw(3240);
					selected = true;
					break;
				default:
					state = gfviii.cnjjhw(78);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(247);
			int step = gfviii.cnjjhw(80);
			while (true)
			{
				step ^= gfviii.cnjjhw(201);
				switch (step)
				{
				case 112:
					// Message holds pointless_number formatted into a cnjjig template; a later
					// forward overwrites it through the out parameter.
					Message = string.Format(gfviil.cnjjig("", 62186), pointless_number);
					step = 28;
					break;
				case 113:
					hash = remainder.ToString(gfviil.cnjjig("", 61129)).GetHashCode();
					step = 27;
					break;
				case 114:
					step = 26;
					break;
				case 115:
					if ((hash.ToString() + gfviil.cnjjig("", 57670)).ToArray().Count() < gfviii.cnjjhw(5))
					{
						step = gfviii.cnjjhw(70);
						break;
					}
					return gfvhbc<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 116:
					// This return ends the chain here; Message keeps whatever the step loop last
					// assigned, possibly null.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(80);
					break;
				}
			}
		}
	}
}
