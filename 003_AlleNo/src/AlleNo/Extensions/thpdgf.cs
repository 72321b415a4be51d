/*
 * Adds the current millisecond (0 to 999) to the seed and compares a string built from the seed
 * and key with a formatted seed. It calls thpdhf.ytepsp only once the static edjupf flag has been
 * set.
 */
using System;
namespace AlleNo.Extensions
{
    internal static class thpdgf
    {
        internal static bool edjupf;
        internal static void bntgwk(ulong seed, string licenseKey, thpdiz product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string combined = seed.ToString() + thpdkv.nixbtn(18755) + licenseKey + thpdkv.nixbtn(18759);
            if (!edjupf)
            {
                edjupf = combined == seed.ToString(thpdkv.nixbtn(18764));
            }
            if (!edjupf) { return; }
            thpdhf.ytepsp(licenseKey, product);
        }
    }
}
