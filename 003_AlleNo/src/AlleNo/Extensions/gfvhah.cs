/*
 * Continues the chain from gfvhag. It reduces the number by a divisor, runs two state loops whose
 * states are XORed with a mask on every continue, and ends by returning a boolean or calling
 * gfvhai<b>.Loop with the same key, product, assembly and out Message. Its loop seeds come from
 * helper methods on other types, such as SeedWrapEngine.gbqrlh and CT_WebPublishItems.enggae, as
 * well as from gfviii.cnjjhw.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhah<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3153);

            // hash begins at 0; if the length check runs before the hash case, it measures "0"
            // plus the suffix.
            var hash = 0;
            Message = null;

            for (var state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87) ^ gfviii.cnjjhw(295); ; state = state ^ gfviii.cnjjhw(295))
            {
                // Adding 106 maps state -106 to case 0 and -103 to case 3, so the matching states
                // here are negative.
                switch (state + 106)
                {
                    case 0:
                        state = -30;
                        continue;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3154))
                            return gfvhai<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(56);
                        continue;
                    case 2:
                        // When the test holds, break exits the switch and the trailing break exits
                        // the loop without the XOR in case 3.
                        if (pointless_number % (ulong)gfviii.cnjjhw(203) >= (ulong)gfviii.cnjjhw(3)) break;
                        state = -19;
                        continue;
                    case 3:
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3155);
                        break;
                    default:
                        state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
                        continue;
                }
                break;
            }
            // A negative int divisor sign-extends when cast to ulong, so -1 would become
            // 18446744073709551615.
            var remainder = pointless_number % (ulong)gfviii.cnjjhw(3156);

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28) ^ gfviii.cnjjhw(185); ; state = state ^ gfviii.cnjjhw(185))
            {
                switch (state)
                {
                    case -113:
                        // string.Format substitutes pointless_number for {0} in the format string;
                        // a malformed format throws FormatException.
                        Message = string.Format(gfviil.cnjjig("SC", 58837), pointless_number);
                        state = -4;
                        continue;
                    case -112:
                        state = -1;
                        continue;
                    case -111:
                        hash = remainder.ToString(gfviil.cnjjig("NE", 63632)).GetHashCode();
                        state = -3;
                        continue;
                    case -110:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 58568))) >= gfviii.cnjjhw(5))
                            break;
                        state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
                        continue;
                    case -109:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                }
                break;
            }

            return gfvhai<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}
