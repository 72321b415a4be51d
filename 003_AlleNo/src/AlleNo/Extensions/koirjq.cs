/*
 * Repeats the reduce, conditional XOR and length test with its own koirma.kqgmhv indexes, then
 * hands Count, licenseType and expiry to koirjr.aubymy. The XOR result carries forward as the next
 * link's input.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjq
    {
        internal static bool fjiyip(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(649);
            if ((decimal)Count < koirma.kqgmhv(357))
            {
                // XOR is applied only when the remainder falls under the second looked-up bound.
                if (Count % (ulong)koirma.kqgmhv(650) < (ulong)koirma.kqgmhv(651))
                {
                    Count ^= (ulong)koirma.kqgmhv(652);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(653)).ToString(koirlz.kqgmhs(24284));

                if ((verStr + koirlz.kqgmhs(24282)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjr.aubymy(Count, licenseType, expiry);
        }
    }
}
