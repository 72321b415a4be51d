/*
 * Seventh link of the boolean chain, with the same layout as its neighbours. The seed is reduced,
 * tested against a table threshold, and optionally XORed. A nested state and selector loop then
 * ends by returning either ffeugq.canjuu's result or whether ffeupq.oktnyn(0) is nonzero. Seeds at
 * or above the threshold skip the loop and go straight to ffeugq.canjuu. The key and product pass
 * through untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugp
    {
        internal static bool vflnpq(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // A zero table divisor throws DivideByZeroException at this reduction. Any other
            // divisor leaves seed below it.
            seed %= (ulong) ffeupq.oktnyn(505);
            // The comparison goes through decimal, so the unsigned seed meets the signed table
            // value without wrapping. A zero or negative threshold disables the whole loop.
            if ((decimal) seed < ffeupq.oktnyn(487))
            {
                if (seed % (ulong) ffeupq.oktnyn(506) < (ulong) ffeupq.oktnyn(507))
                {
                    seed ^= (ulong) ffeupq.oktnyn(508);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(509);
                int selector = ffeuoa.dpyrwh(107);
                int state = 28;
                // Each outer pass XORs state with a table key. Case 112 switches on selector, and
                // the line after that switch XORs selector again. Default sends unmatched states
                // to a fixed table state, not out of the loop.
                while (true)
                {
                    state ^= ffeupq.oktnyn(1089);
                    switch (state)
                    {
                        case 111:
                            selector = ffeuoa.dpyrwh(107);
                            state = 28;
                            continue;
                        case 112:
                            switch (selector)
                            {
                                case -110:
                                    // If case -109 has not yet formatted the reduced seed, text is
                                    // null and this concatenation is only the suffix string.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25977)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugq.canjuu(seed, licenseKey, product);
                                    }
                                    selector = -32;
                                    break;
                                case -109:
                                    text = reduced.ToString(ffeupp.oktnyk(25966));
                                    selector = -25;
                                    break;
                                case -108:
                                    selector = IronXL.Options.LoadingOptions.aukgyo(82);
                                    break;
                                case -107:
                                    // This return ends the chain with a flag read from the table,
                                    // without calling ffeugq.canjuu.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 1;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(1021);
                            state = ffeupq.oktnyn(488);
                            continue;
                        case 113:
                            state = ffeupq.oktnyn(657);
                            continue;
                        case 114:
                            selector ^= ffeupq.oktnyn(1021);
                            state = ffeupq.oktnyn(488);
                            continue;
                        default:
                            state = ffeupq.oktnyn(488);
                            continue;
                    }
                }
            }
            return ffeugq.canjuu(seed, licenseKey, product);
        }
    }
}
