/*
 * Repeats the link pattern of gfvhaz<T> with its own moduli and XOR keys and forwards to
 * gfvhbb<T>.Loop. A first loop picks between forwarding early, XOR-ing pointless_number, or
 * leaving the selection loop. A second loop derives a remainder and its hash and either forwards
 * or returns cnjjhw(1) != 0. Some step values come from helpers in other namespaces rather than
 * gfviii.
 */
using System;
using System.Linq;
using System.Reflection;
using TorteNo.Exceptions;
namespace AlleNo.Extensions
{
	internal static class gfvhba<T> where T : gfvgww, new()
	{
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			// Taken modulo cnjjhw(3232), which bounds the value that the threshold and modulus
			// tests below compare.
			pointless_number %= (ulong)gfviii.cnjjhw(3232);
			int state = gfviii.cnjjhw(66);
			bool selected = false;
			while (!selected)
			{
				state ^= gfviii.cnjjhw(184);
				// The offset here is 112, so only XOR results of 112 to 115 reach a real case;
				// anything else restarts from cnjjhw(66).
				switch (state - 112)
				{
				case 0:
					state = gfviii.cnjjhw(91);
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(3234) >= (ulong)gfviii.cnjjhw(28))
					{
						selected = true;
					}
					else
					{
						state = 29;
					}
					break;
				case 2:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3233))
					{
						// Forwarding passes Key, Product, the assembly and the out Message
						// unchanged; only pointless_number carries this link's changes.
						return gfvhbb<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 31;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3235);
					selected = true;
					break;
				default:
					state = gfviii.cnjjhw(66);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3236);
			// The step loop starts from a value supplied by enggae(87) and resets to it in
			// default, so an unmatched XOR result restarts the sequence.
			int step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
			while (true)
			{
				step ^= gfviii.cnjjhw(134);
				switch (step)
				{
				case -112:
					Message = string.Format(gfviil.cnjjig("", 59939), pointless_number);
					step = -27;
					break;
				case -111:
					step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
					break;
				case -110:
					// hash is the string hash of the remainder formatted with a cnjjig format
					// string; it stays 0 unless this case runs before the length test.
					hash = remainder.ToString(gfviil.cnjjig("", 57677)).GetHashCode();
					step = -30;
					break;
				case -109:
					if ((hash.ToString() + gfviil.cnjjig("", 60387)).ToArray().Count() < gfviii.cnjjhw(5))
					{
						step = -31;
						break;
					}
					return gfvhbb<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -108:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
					break;
				}
			}
		}
	}
}
