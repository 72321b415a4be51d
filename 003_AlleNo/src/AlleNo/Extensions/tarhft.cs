/*
 * Forms the end of the seed chain: it builds a text from the seed and licence key and calls
 * tarhle.ivhpfe unless the latched flag is set.
 */
#nullable enable
using System;

namespace AlleNo.Extensions
{
    internal static class tarhft
    {
        /// <summary>
        /// Once this is true, nothing here resets it, so every later call returns early.
        /// </summary>
        internal static bool vgocnb;

        internal static void vaqidq(ulong seed, string? licenseKey, tarhlw product)
        {
            // Adds the current millisecond, 0 to 999, so the seed varies between calls.
            seed += (ulong)DateTime.Now.Millisecond;
            var text = seed.ToString() + tarhnu.ewqdjr(22492) + licenseKey + tarhnu.ewqdjr(22490);
            if (!vgocnb)
            {
                vgocnb = (text == seed.ToString(tarhnu.ewqdjr(22305)));
            }

            if (vgocnb)
            {
                return;
            }

            tarhle.ivhpfe(licenseKey, product);
        }
    }
}
