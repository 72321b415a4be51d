/*
 * Eighth link of the boolean chain. The seed is reduced modulo a table value, and when it is under
 * a table threshold, it may be XORed. A dispatch loop then runs whose only exits return either
 * ffeugr.esokdn's result or whether ffeupq.oktnyn(0) is nonzero. At or above the threshold, the
 * seed goes directly to ffeugr.esokdn. The cases steer each other through XOR with table keys, so
 * the order in which they run is set by those keys.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugq
    {
        internal static bool canjuu(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // This reduction bounds seed below the table divisor. A zero divisor throws
            // DivideByZeroException before the threshold test.
            seed %= (ulong) ffeupq.oktnyn(510);
            if ((decimal) seed < ffeupq.oktnyn(50))
            {
                // The XOR below runs only when this remainder is under the limit, and it is
                // applied before reduced is computed from seed.
                if (seed % (ulong) ffeupq.oktnyn(511) < (ulong) ffeupq.oktnyn(512))
                {
                    seed ^= (ulong) ffeupq.oktnyn(513);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(514);
                int selector = ffeupq.oktnyn(0);
                int state = 30;
                // state starts at 30 and selector at a table value. Outer case 110 restores both,
                // case 109 redirects, case 111 rotates selector, and case 108 dispatches on it.
                while (true)
                {
                    state ^= ffeupq.oktnyn(559);
                    switch (state)
                    {
                        case 108:
                            switch (selector)
                            {
                                case 111:
                                    selector = 30;
                                    break;
                                case 112:
                                    // text is null until case 113 runs. Before then, the
                                    // concatenation is just the suffix, so the length compared is
                                    // the suffix length.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25735)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugr.esokdn(seed, licenseKey, product);
                                    }
                                    selector = ffeupq.oktnyn(6);
                                    break;
                                case 113:
                                    text = reduced.ToString(ffeupp.oktnyk(25780));
                                    selector = 1;
                                    break;
                                case 114:
                                    // Taking this case returns the table flag and stops the chain
                                    // at this link.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeupq.oktnyn(657);
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(559);
                            state = ffeupq.oktnyn(482);
                            continue;
                        case 109:
                            state = 28;
                            continue;
                        case 110:
                            selector = ffeupq.oktnyn(0);
                            state = 30;
                            continue;
                        case 111:
                            selector ^= ffeupq.oktnyn(559);
                            state = ffeupq.oktnyn(482);
                            continue;
                        default:
                            state = ffeupq.oktnyn(482);
                            continue;
                    }
                }
            }
            return ffeugr.esokdn(seed, licenseKey, product);
        }
    }
}
