/*
 * Ends the seed-check chain. A static flag records whether a text built from the time-shifted seed
 * and the key matched the formatted seed, and vtthui.frdbpt runs while the flag is false.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class vtthox
    {
        internal static bool accepted;

        internal static void tixuer(ulong seed, string key, vtthwh context)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string text = seed + vtthyf.xmfnpq(31213) + key + vtthyf.xmfnpq(31215);
            if (!accepted)
            {
                accepted = text == seed.ToString(vtthyf.xmfnpq(31171));
            }
            if (!accepted)
            {
                vtthui.frdbpt(key, context);
            }
        }
    }
}
