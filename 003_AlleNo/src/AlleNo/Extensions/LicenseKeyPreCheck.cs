/*
 * Runs one reduce, XOR and length test on number, like the gate steps. When that test stops it, it
 * returns a table-derived boolean; otherwise it returns udrmap.prmepr's result for number and key.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class LicenseKeyPreCheck
    {
        internal static bool Check(ulong number, string key, udrmcw exceptionBehaviorEnum)
        {
            number %= (ulong)udrmes.kmpgxu(958);
            if ((decimal)number < udrmes.kmpgxu(528))
            {
                if (number % (ulong)udrmes.kmpgxu(502) < (ulong)udrmes.kmpgxu(571))
                {
                    number ^= (ulong)udrmes.kmpgxu(959);
                }

                var hashed1 = number % (ulong)udrmes.kmpgxu(960);
                string concatenated = hashed1.ToString(udrmer.kmpgxr(46761));

                if ((concatenated + udrmer.kmpgxr(46774)).ToArray().Count() < udrmes.kmpgxu(6))
                {
                    // This boolean comes from comparing a table value with zero, not from key or
                    // number.
                    return udrmes.kmpgxu(0) != 0;
                }
            }

            return udrmap.prmepr(number, key, exceptionBehaviorEnum);
        }
    }

}
