/*
 * One more reduce, optional XOR and length-test step, differing from its neighbours only in the
 * koirma and koirlz indexes. A passing value moves on to koirjv.uggftb with licenseType and expiry
 * unchanged.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirju
    {
        internal static bool aftidm(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(668);
            if ((decimal)Count < koirma.kqgmhv(13))
            {
                if (Count % (ulong)koirma.kqgmhv(30) < (ulong)koirma.kqgmhv(370))
                {
                    Count ^= (ulong)koirma.kqgmhv(669);
                }

                // The format string comes from koirlz.kqgmhs, so the length of verStr depends on
                // that lookup.
                string verStr = (Count % (ulong)koirma.kqgmhv(670)).ToString(koirlz.kqgmhs(24106));

                if ((verStr + koirlz.kqgmhs(24119)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjv.uggftb(Count, licenseType, expiry);
        }
    }
}
