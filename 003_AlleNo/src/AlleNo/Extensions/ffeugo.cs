/*
 * Sixth link of the boolean chain. The seed is reduced modulo a table value. When the result is
 * below a threshold, it may be XORed with a table constant, and an XOR-driven loop decides between
 * forwarding to ffeugp.vflnpq and returning whether ffeupq.oktnyn(0) is nonzero. When it is not
 * below the threshold, ffeugp.vflnpq receives the reduced seed directly. Every return in the
 * method is one of these outcomes.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugo
    {
        internal static bool wmllnk(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // After this line, seed is less than the table divisor. A zero divisor throws, and
            // when entered through ffeugi.jaxgak that becomes a LicensingException.
            seed %= (ulong) ffeupq.oktnyn(499);
            if ((decimal) seed < ffeupq.oktnyn(500))
            {
                // The remainder test uses yet another table divisor. The XOR below changes seed
                // before it is reduced into reduced, so the formatted text reflects it.
                if (seed % (ulong) ffeupq.oktnyn(501) < (ulong) ffeupq.oktnyn(502))
                {
                    seed ^= (ulong) ffeupq.oktnyn(503);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(504);
                int selector = ffeupq.oktnyn(5);
                int state = 25;
                // state starts at the literal 25 and is XORed with a table key each pass. Cases
                // 112 and 114 reset or rotate selector, and case 113 consults it. The loop leaves
                // only through the two returns inside case 113.
                while (true)
                {
                    state ^= ffeupq.oktnyn(575);
                    switch (state)
                    {
                        case 111:
                            state = ffeupq.oktnyn(7);
                            continue;
                        case 112:
                            selector = ffeupq.oktnyn(5);
                            state = 25;
                            continue;
                        case 113:
                            switch (selector)
                            {
                                case 110:
                                    text = reduced.ToString(ffeupp.oktnyk(25920));
                                    selector = 3;
                                    break;
                                case 111:
                                    // text is still null if case 110 has not run, which turns this
                                    // string into just the suffix. Otherwise it is the formatted
                                    // reduced seed followed by the suffix.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25924)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugp.vflnpq(seed, licenseKey, product);
                                    }
                                    selector = ffeupq.oktnyn(482);
                                    break;
                                case 112:
                                    selector = 28;
                                    break;
                                case 113:
                                    // Choosing this case returns the table flag and stops the
                                    // chain at this link.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 27;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(36);
                            state = ffeupq.oktnyn(68);
                            continue;
                        case 114:
                            selector ^= ffeupq.oktnyn(36);
                            state = ffeupq.oktnyn(68);
                            continue;
                        default:
                            state = ffeupq.oktnyn(68);
                            continue;
                    }
                }
            }
            return ffeugp.vflnpq(seed, licenseKey, product);
        }
    }
}
