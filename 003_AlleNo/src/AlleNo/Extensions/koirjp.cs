/*
 * Second link of the same chain: Count is reduced and possibly XORed with looked-up constants.
 * Unless the length test fails, koirjq.fjiyip receives it along with the untouched licenseType and
 * expiry.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjp
    {
        internal static bool genyfb(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(644);
            // Values at or above this threshold bypass the XOR and the length test entirely.
            if ((decimal)Count < koirma.kqgmhv(645))
            {
                if (Count % (ulong)koirma.kqgmhv(646) < (ulong)koirma.kqgmhv(16))
                {
                    Count ^= (ulong)koirma.kqgmhv(647);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(648)).ToString(koirlz.kqgmhs(24241));

                if ((verStr + koirlz.kqgmhs(24271)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjq.fjiyip(Count, licenseType, expiry);
        }
    }
}
