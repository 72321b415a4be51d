/*
 * Follows the same stage pattern as the classes before it, this time forwarding to gfvhao<b>.Loop.
 * After the modulus, the first loop's switch uses state minus 104 and can forward, break out, or
 * XOR the number. The second loop uses states -109 to -105 and can set Message, set hash, stop on
 * a length test, or return. Key, Product and AssemblyBeingLicensed are only passed on.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhan<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3178);

            // Declared before both loops because the second loop's length test reads it whether or
            // not the hash case has run.
            int hash = default(int);
            Message = null;

            for (var state = gfviii.cnjjhw(65) ^ gfviii.cnjjhw(140); ; state = state ^ gfviii.cnjjhw(140))
            {
                switch (state - 104)
                {
                    case 0:
                        // This is a plain state change; the next dispatch is 29 ^ cnjjhw(140).
                        state = 29;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3180) >= (ulong)gfviii.cnjjhw(29)) break;
                        state = 30;
                        continue;
                    case 2:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3179))
                            return gfvhao<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = gfviii.cnjjhw(66);
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3181);
                        break;
                    default:
                        state = gfviii.cnjjhw(65);
                        continue;
                }
                break;
            }
            // When its divisor is nonzero, the remainder is below that divisor; for example, 20
            // modulo 7 gives 6.
            var remainder = pointless_number % (ulong)gfviii.cnjjhw(3182);

            for (var state = gfvgvm.ctkeum(41) ^ gfviii.cnjjhw(134); ; state = state ^ gfviii.cnjjhw(134))
            {
                switch (state)
                {
                    case -109:
                        state = -30;
                        continue;
                    case -108:
                        hash = remainder.ToString(gfviil.cnjjig("NE", 60957)).GetHashCode();
                        state = -25;
                        continue;
                    case -107:
                        // The formatted string records the number as it stands after the modulus
                        // and any XOR.
                        Message = string.Format(gfviil.cnjjig("SC", 61341), pointless_number);
                        state = -26;
                        continue;
                    case -106:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 61973))) >= gfviii.cnjjhw(5))
                            break;
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
                        continue;
                    case -105:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = gfvgvm.ctkeum(41);
                        continue;
                }
                break;
            }

            return gfvhao<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
