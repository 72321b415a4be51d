/*
 * Final mixing link before koirjz: the same looked-up modulo, optional XOR and length test. After
 * these, the mixed Count, licenseType and expiry go to koirjz.saosud.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjy
    {
        internal static bool rvpmpb(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(685);
            if ((decimal)Count < koirma.kqgmhv(603))
            {
                if (Count % (ulong)koirma.kqgmhv(92) < (ulong)koirma.kqgmhv(686))
                {
                    Count ^= (ulong)koirma.kqgmhv(687);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(688)).ToString(koirlz.kqgmhs(24499));

                // A false here ends the whole chain without reaching koirjz or koirka.
                if ((verStr + koirlz.kqgmhs(24497)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjz.saosud(Count, licenseType, expiry);
        }
    }
}
