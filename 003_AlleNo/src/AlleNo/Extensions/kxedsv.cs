/*
 * Ends the void seed chain by passing the license key and product to kxedyg.thvmyu, unless the
 * static flag ygorgh is set.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class kxedsv
    {
        internal static bool ygorgh;

        internal static void tqbtpp(ulong seed, string licenseKey, kxedzo product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            var text = seed + kxeebj.xlhhvp(24937) + licenseKey + kxeebj.xlhhvp(24935);
            // This method only ever sets the flag to true, so once it is true every later call
            // here returns early.
            if (!ygorgh)
                ygorgh = text == seed.ToString(kxeebj.xlhhvp(24924));
            if (ygorgh)
                return;
            kxedyg.thvmyu(licenseKey, product);
        }
    }
}
