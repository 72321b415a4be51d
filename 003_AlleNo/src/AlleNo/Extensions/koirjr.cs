/*
 * Another mixing link: Count is taken modulo one looked-up constant, tested against a threshold,
 * conditionally XORed and formatted. Unless that yields a too-short string, the result goes to
 * koirjs.txdrlv.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjr
    {
        internal static bool aubymy(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(654);
            if ((decimal)Count < koirma.kqgmhv(655))
            {
                if (Count % (ulong)koirma.kqgmhv(656) < (ulong)koirma.kqgmhv(31))
                {
                    Count ^= (ulong)koirma.kqgmhv(657);
                }

                // verStr exists only for the length check below, and its text is not passed on.
                string verStr = (Count % (ulong)koirma.kqgmhv(658)).ToString(koirlz.kqgmhs(24295));

                if ((verStr + koirlz.kqgmhs(24293)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjs.txdrlv(Count, licenseType, expiry);
        }
    }
}
