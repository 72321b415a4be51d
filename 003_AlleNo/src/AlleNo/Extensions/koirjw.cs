/*
 * Reduces and conditionally XORs Count, may return false on the formatted-length test, and
 * otherwise calls koirjx.futxll. Unlike most links, the XOR bound here is the literal 6.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjw
    {
        internal static bool rbwcnr(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(676);
            if ((decimal)Count < koirma.kqgmhv(677))
            {
                // For example, a second remainder of 5 triggers the XOR, while 6 or more leaves
                // Count as it was.
                if (Count % (ulong)koirma.kqgmhv(678) < 6)
                {
                    Count ^= (ulong)koirma.kqgmhv(679);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(680)).ToString(koirlz.kqgmhs(24182));

                if ((verStr + koirlz.kqgmhs(24180)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjx.futxll(Count, licenseType, expiry);
        }
    }
}
