/*
 * Applies one round of modulo and XOR mixing to Count with constants from koirma.kqgmhv, then
 * either returns false or forwards the mixed Count, licenseType and expiry to koirjp.genyfb.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjo
    {
        internal static bool jqkbhr(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(639);
            if ((decimal)Count < koirma.kqgmhv(36))
            {
                if (Count % (ulong)koirma.kqgmhv(640) < (ulong)koirma.kqgmhv(641))
                {
                    Count ^= (ulong)koirma.kqgmhv(642);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(643)).ToString(koirlz.kqgmhs(24229));

                // False only when the formatted remainder plus the koirlz text has fewer than
                // three characters.
                if ((verStr + koirlz.kqgmhs(24227)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjp.genyfb(Count, licenseType, expiry);
        }
    }
}
