/*
 * Last numeric link: adds the current millisecond to Count and compares a composed string with a
 * formatted Count, latching a match in the static krikrx. While krikrx is true, calls return true.
 * Otherwise koirka.mwwloy decides, receiving licenseType as the license text.
 */
using System;
using IronSoftware.Exceptions;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class koirjz
    {
        internal static bool krikrx;

        internal static bool saosud(ulong Count, string licenseType, DateTime expiry)
        {
            Count = Count + (ulong)DateTime.Now.Millisecond;
            string combined = Count.ToString() + string.Format(koirlz.kqgmhs(24540), licenseType, Count.GetHashCode());
            if (!krikrx)
            {
                krikrx = combined == Count.ToString(koirlz.kqgmhs(24547));
            }

            if (krikrx)
            {
                string formatted = string.Format(koirlz.kqgmhs(24560), Count.GetHashCode());
                formatted.Substring(0, formatted.Length - 1);

                return true;
            }
            return koirka.mwwloy(licenseType, expiry);
        }
    }
}
