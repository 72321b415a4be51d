/*
 * Reduces the number modulo a table value, then optionally forwards or XORs it in one state loop
 * and derives a remainder. A second loop builds Message, hashes the remainder text and tests a
 * string length. The method returns true from that loop or otherwise delegates to gfvhal<b>.Loop,
 * passing Key, Product and the assembly unchanged.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhak<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3163);

            int hash = default(int);
            Message = null;

            for (var state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(53) ^ gfviii.cnjjhw(160); ; state = state ^ gfviii.cnjjhw(160))
            {
                // Adding 104 maps states -104 through -101 onto cases 0 to 3.
                switch (state + 104)
                {
                    case 0:
                        // Forwarding returns at once, so in this branch Message comes solely from
                        // gfvhal.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3164))
                            return gfvhal<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = -24;
                        continue;
                    case 1:
                        state = -21;
                        continue;
                    case 2:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3165) >= (ulong)gfviii.cnjjhw(28)) break;
                        state = -23;
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3166);
                        break;
                    default:
                        // Resetting to the seed lets the header's XOR recreate the initial state.
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(53);
                        continue;
                }
                break;
            }
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3167);

            for (var state = gfviii.cnjjhw(23) ^ gfviii.cnjjhw(267); ; state = state ^ gfviii.cnjjhw(267))
            {
                switch (state)
                {
                    case 113:
                        // This assignment uses a table value, so the next case follows from
                        // cnjjhw(3) ^ cnjjhw(267).
                        hash = remainder.ToString(gfviil.cnjjig("NE", 62251)).GetHashCode();
                        state = gfviii.cnjjhw(3);
                        continue;
                    case 114:
                        Message = string.Format(gfviil.cnjjig("SC", 62704), pointless_number);
                        state = 3;
                        continue;
                    case 115:
                        // Hash text such as "-5" counts 2 characters before the suffix is added.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 60976))) >= gfviii.cnjjhw(5))
                            break;
                        state = 4;
                        continue;
                    case 116:
                        state = 2;
                        continue;
                    case 117:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = gfviii.cnjjhw(23);
                        continue;
                }
                break;
            }

            // A break out of the second loop leads here.
            return gfvhal<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
