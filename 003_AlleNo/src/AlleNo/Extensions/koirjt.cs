/*
 * Continues the chain with fresh constant indexes: it reduces Count, may XOR it and can stop with
 * false on the length test. Otherwise it forwards everything to koirju.aftidm.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjt
    {
        internal static bool kovglq(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(663);
            if ((decimal)Count < koirma.kqgmhv(664))
            {
                // The XOR branch depends on a second remainder, computed from the already reduced
                // Count.
                if (Count % (ulong)koirma.kqgmhv(665) < (ulong)koirma.kqgmhv(297))
                {
                    Count ^= (ulong)koirma.kqgmhv(666);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(667)).ToString(koirlz.kqgmhs(24094));

                if ((verStr + koirlz.kqgmhs(24092)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirju.aftidm(Count, licenseType, expiry);
        }
    }
}
