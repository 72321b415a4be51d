/*
 * Last step of the pairwg path. It mixes the current millisecond into the seed, builds a text from
 * the seed and key, and calls paisbt.kxuyhd unless coqyoo is set.
 */
using System;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwi
    {
        /// <summary>
        /// Static and only ever OR-ed, so once it is true it stays true for the process, and every
        /// later call returns before kxuyhd.
        /// </summary>
        internal static bool coqyoo;
        internal static void gqcesg(ulong seed, string key, paisdp context)
        {
            // Millisecond is 0 to 999, so the seed can differ between calls made with the same
            // input.
            seed += (ulong)DateTime.Now.Millisecond;
            var text = seed + paisfl.wxhjsy(19329) + key + paisfl.wxhjsy(19333);
            coqyoo = coqyoo || text == seed.ToString(paisfl.wxhjsy(19342));
            if (coqyoo)
            {
                return;
            }
            paisbt.kxuyhd(key, context);
        }
    }
}
