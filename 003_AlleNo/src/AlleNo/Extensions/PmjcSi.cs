/*
 * Ends the seed chain. Whether pmjcti.wstwun is called depends on a sticky static flag.
 */
using AlleNo.Extensions;
using System;

namespace AlleNo.Extensions
{
    internal static class pmjcsi
    {
        internal static bool blfijm;
        internal static void ddtpce(ulong seed, string licenseKey, pmjcve product)
        {
            // Adds the current millisecond, 0 to 999, e.g. seed 40 at 250 ms becomes 290.
            seed += (ulong)System.DateTime.Now.Millisecond;
            string text = seed.ToString() + pmjcxa.qwfbnk(6700) + licenseKey + pmjcxa.qwfbnk(6866);
            // Once the flag is true it is never recomputed, so every later call returns here.
            if (!blfijm)
            {
                blfijm = text == seed.ToString(pmjcxa.qwfbnk(6873));
            }
            if (blfijm)
            {
                return;
            }
            pmjcti.wstwun(licenseKey, product);
        }
    }
}
