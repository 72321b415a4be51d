/*
 * Handles the stage after gfvhak and before gfvham. The incoming number is reduced. The first
 * loop, switching on state minus 118, may forward it early or XOR it, and then a remainder is
 * taken. The second loop, dispatching on raw negative states, can format Message with the number,
 * hash the remainder's text, stop on a length test, or return a boolean. Whatever is not settled
 * there is handed to gfvham<b>.Loop.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhal<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3168);

            int hash = default(int);
            Message = null;

            for (var state = gfviii.cnjjhw(66) ^ gfviii.cnjjhw(182); ; state = state ^ gfviii.cnjjhw(182))
            {
                switch (state - 118)
                {
                    case 0:
                        // The divisor and threshold here differ from the forwarding threshold
                        // tested in case 1.
                        if (pointless_number % (ulong)gfviii.cnjjhw(3170) >= (ulong)gfviii.cnjjhw(27)) break;
                        state = 18;
                        continue;
                    case 1:
                        // Compared against the value after this method's own modulus.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3169))
                            return gfvham<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = 29;
                        continue;
                    case 2:
                        state = gfviii.cnjjhw(39);
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3171);
                        break;
                    default:
                        state = gfviii.cnjjhw(66);
                        continue;
                }
                break;
            }
            // var infers ulong here, matching the other stages.
            var remainder = pointless_number % (ulong)gfviii.cnjjhw(3172);

            for (var state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84) ^ gfviii.cnjjhw(184); ; state = state ^ gfviii.cnjjhw(184))
            {
                switch (state)
                {
                    case -118:
                        // Break leaves the loop once the length reaches the threshold, which sends
                        // control to gfvham.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 58184))) >= gfviii.cnjjhw(5))
                            break;
                        state = -27;
                        continue;
                    case -117:
                        Message = string.Format(gfviil.cnjjig("SC", 62636), pointless_number);
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
                        continue;
                    case -116:
                        // A string's GetHashCode is not guaranteed stable between processes, so
                        // this value is only meaningful within one run.
                        hash = remainder.ToString(gfviil.cnjjig("NE", 61772)).GetHashCode();
                        state = -28;
                        continue;
                    case -115:
                        state = -29;
                        continue;
                    case -114:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
                        continue;
                }
                break;
            }

            return gfvham<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
