using System;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class nknumi
    {
        internal static bool pbqsji = false;

        /// <summary>
        /// Once pbqsji is true, later calls return without reaching nknurt.okgyjm. It is only
        /// assigned here while false.
        /// </summary>
        internal static void xxcrrs(ulong seed, string key, nknutt product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string message =
                seed + nknuvr.gpkltt(7440) + key + nknuvr.gpkltt(7444);
            if (pbqsji == false) pbqsji = message == seed.ToString(nknuvr.gpkltt(7453));
            if (pbqsji) return;
            nknurt.okgyjm(key, product);
        }
    }
}
