/*
 * Same shape as the neighbouring links: looked-up modulo and threshold, an optional XOR, and a
 * short-string test that can return false. Otherwise Count, licenseType and expiry continue to
 * koirjt.kovglq.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjs
    {
        internal static bool txdrlv(ulong Count, string licenseType, DateTime expiry)
        {
            // Reduction happens before the threshold test, so the test sees the remainder, not the
            // caller's value.
            Count = Count % (ulong)koirma.kqgmhv(659);
            if ((decimal)Count < koirma.kqgmhv(566))
            {
                if (Count % (ulong)koirma.kqgmhv(660) < (ulong)koirma.kqgmhv(31))
                {
                    Count ^= (ulong)koirma.kqgmhv(661);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(662)).ToString(koirlz.kqgmhs(24307));

                if ((verStr + koirlz.kqgmhs(24305)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjt.kovglq(Count, licenseType, expiry);
        }
    }
}
