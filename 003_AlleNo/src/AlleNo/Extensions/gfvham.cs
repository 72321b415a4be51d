/*
 * Reduces the number received from gfvhal, then runs two state machines whose switch values come
 * from XORing the state with a mask after each continue. The first can return gfvhan<b>.Loop
 * directly when the reduced number reaches a threshold, break out untouched, or XOR the number.
 * The second can format Message, compute a hash from the remainder's text, test that hash's text
 * length, or return. Falling through calls gfvhan<b>.Loop.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvham<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            // With a divisor of 1 every input becomes 0; with a divisor of 0 the modulus throws.
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3173);

            int hash = default(int);
            Message = null;

            // The seed comes from SerToCrtRecord.prxies, and the mask comes from gfviii.cnjjhw.
            for (var state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21) ^ gfviii.cnjjhw(208); ; state = state ^ gfviii.cnjjhw(208))
            {
                // Case k matches a state of k - 111.
                switch (state + 111)
                {
                    case 0:
                        state = -3;
                        continue;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3175) >= (ulong)gfviii.cnjjhw(27)) break;
                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
                        continue;
                    case 2:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3174))
                            return gfvhan<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = -2;
                        continue;
                    case 3:
                        // The XOR followed by break leaves the loop with the altered number.
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3176);
                        break;
                    default:
                        state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
                        continue;
                }
                break;
            }
            var remainder = pointless_number % (ulong)gfviii.cnjjhw(3177);

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25) ^ gfviii.cnjjhw(186); ; state = state ^ gfviii.cnjjhw(186))
            {
                switch (state)
                {
                    case -112:
                        // remainder is a ulong and is formatted with the table format string
                        // before hashing.
                        hash = remainder.ToString(gfviil.cnjjig("NE", 58796)).GetHashCode();
                        state = -2;
                        continue;
                    case -111:
                        Message = string.Format(gfviil.cnjjig("SC", 60811), pointless_number);
                        state = -7;
                        continue;
                    case -110:
                        state = -1;
                        continue;
                    case -109:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 62722))) >= gfviii.cnjjhw(5))
                            break;
                        state = -4;
                        continue;
                    case -108:
                        // The literal return value depends only on cnjjhw(1).
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        continue;
                }
                break;
            }

            // Here the result and Message come from gfvhan.
            return gfvhan<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
