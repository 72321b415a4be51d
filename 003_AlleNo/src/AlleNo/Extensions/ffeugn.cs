/*
 * Fifth link of the boolean chain, built like the links before it. The seed is reduced and checked
 * against a table threshold. Below it, the seed may be XORed, and a nested loop either calls
 * ffeugo.wmllnk or returns the nonzero test on ffeupq.oktnyn(0). At or above the threshold, the
 * method forwards directly to ffeugo.wmllnk. The loop has no exit other than these returns, or an
 * exception.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugn
    {
        internal static bool uuthcn(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // A zero table divisor throws DivideByZeroException here, before anything else in the
            // method runs.
            seed %= (ulong) ffeupq.oktnyn(495);
            if ((decimal) seed < ffeupq.oktnyn(62))
            {
                // The XOR that follows runs only when this remainder is below the limit. The same
                // seed value is later reduced into reduced, so the XOR affects both the text and
                // the seed passed on.
                if (seed % (ulong) ffeupq.oktnyn(496) < (ulong) ffeupq.oktnyn(408))
                {
                    seed ^= (ulong) ffeupq.oktnyn(497);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(498);
                int selector = ffeupq.oktnyn(657);
                int state = ffeubq.cmdtyh(76);
                // Outer case -107 restores selector and state to their start values, case -106
                // redirects, case -105 rotates selector, and case -108 consults it. Unmatched
                // values fall to a default that picks a table state.
                while (true)
                {
                    state ^= ffeupq.oktnyn(36);
                    switch (state)
                    {
                        case -108:
                            switch (selector)
                            {
                                case 107:
                                    text = reduced.ToString(ffeupp.oktnyk(25919));
                                    selector = ffeupq.oktnyn(129);
                                    break;
                                case 108:
                                    // If case 107 has not set text yet, text is null and the
                                    // concatenation is only the suffix string. The outcome then
                                    // depends on the suffix length alone.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25917)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugo.wmllnk(seed, licenseKey, product);
                                    }
                                    selector = 26;
                                    break;
                                case 109:
                                    selector = 25;
                                    break;
                                case 110:
                                    // This path ends the call with a table-derived flag, so
                                    // ffeugo.wmllnk and the links after it are not reached.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -7;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(39);
                            state = ffeubq.cmdtyh(71);
                            continue;
                        case -107:
                            selector = ffeupq.oktnyn(657);
                            state = ffeubq.cmdtyh(76);
                            continue;
                        case -106:
                            state = -6;
                            continue;
                        case -105:
                            selector ^= ffeupq.oktnyn(39);
                            state = ffeubq.cmdtyh(71);
                            continue;
                        default:
                            state = ffeubq.cmdtyh(71);
                            continue;
                    }
                }
            }
            return ffeugo.wmllnk(seed, licenseKey, product);
        }
    }
}
