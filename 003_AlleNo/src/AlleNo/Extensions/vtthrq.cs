/*
 * Starts the void chain: vtthrr.iudqqs is called with a seed taken from the vtthyg.xmfnpt table,
 * together with the caller's key and context.
 */
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class vtthrq
    {
        public static void etgvus(string key, vtthwh context)
        {
            ulong seed = (ulong)vtthyg.xmfnpt(775);
            vtthrr.iudqqs(seed, key, context);
        }
    }
}
