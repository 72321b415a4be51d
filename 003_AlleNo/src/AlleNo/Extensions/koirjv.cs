/*
 * Mixes Count once more with looked-up constants and, unless the formatted remainder is too short,
 * forwards Count, licenseType and expiry to koirjw.rbwcnr.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjv
    {
        internal static bool uggftb(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(671);
            // Only remainders under this threshold reach the XOR and the length test; others go
            // straight to koirjw.rbwcnr.
            if ((decimal)Count < koirma.kqgmhv(672))
            {
                if (Count % (ulong)koirma.kqgmhv(673) < (ulong)koirma.kqgmhv(31))
                {
                    Count ^= (ulong)koirma.kqgmhv(674);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(675)).ToString(koirlz.kqgmhs(24133));

                if ((verStr + koirlz.kqgmhs(24129)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjw.rbwcnr(Count, licenseType, expiry);
        }
    }
}
