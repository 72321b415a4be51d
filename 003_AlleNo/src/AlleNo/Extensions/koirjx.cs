/*
 * Reduces and possibly XORs Count, and can return false when the formatted text is too short.
 * Otherwise it passes Count, licenseType and expiry to koirjy.rvpmpb.
 */
using System;
using IronSoftware.Exceptions;
using System.Linq;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjx
    {
        internal static bool futxll(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count % (ulong)koirma.kqgmhv(681);
            if ((decimal)Count < koirma.kqgmhv(682))
            {
                // The XOR applies when the remainder is below 8: a remainder of 7 XORs, while 8
                // does not.
                if (Count % (ulong)koirma.kqgmhv(234) < 8)
                {
                    Count ^= (ulong)koirma.kqgmhv(683);
                }

                string verStr = (Count % (ulong)koirma.kqgmhv(684)).ToString(koirlz.kqgmhs(24479));

                if ((verStr + koirlz.kqgmhs(24470)).ToArray().Count() < 3)
                {

                    return false;
                }
            }
            return koirjy.rvpmpb(Count, licenseType, expiry);
        }
    }
}
