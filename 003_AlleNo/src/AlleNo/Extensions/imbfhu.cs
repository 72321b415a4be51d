/*
 * Adds the current millisecond to the seed and then checks the static flag glwxmw. It calls
 * imbfnf.rhccjx only while that flag is false.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class imbfhu
    {
        internal static bool glwxmw;

        internal static void vtiaft(ulong seed, string licenseKey, imbfpe product)
        {
            // Millisecond is 0 to 999, so a seed of 1000 becomes a value from 1000 to 1999.
            seed += (ulong)System.DateTime.Now.Millisecond;
            string composed = seed.ToString() + imbfrc.jichon(6485) + licenseKey + imbfrc.jichon(6487);
            if (!glwxmw)
            {
                // Once this sets glwxmw to true, this method never clears it. Every later call
                // then returns early.
                glwxmw = composed == seed.ToString(imbfrc.jichon(6478));
            }
            if (glwxmw)
            {
                return;
            }
            imbfnf.rhccjx(licenseKey, product);
        }
    }
}
