/*
 * Follows the same pattern as ffeugj.glmdkj, one link further down. The seed is reduced modulo a
 * table value. Below a threshold, it is XORed with a constant when its remainder by another table
 * value is small enough. An XOR-driven loop then either forwards the seed, key and product to
 * ffeugl.gyvewf or returns whether ffeupq.oktnyn(0) is nonzero; the only other way out is an
 * exception. When the seed is at or above the threshold, the call goes straight to ffeugl.gyvewf.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugk
    {
        internal static bool sjunpw(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // After this line, seed is strictly less than the divisor, so the threshold test below
            // compares a bounded value. A zero divisor throws.
            seed %= (ulong) ffeupq.oktnyn(481);
            if ((decimal) seed < ffeupq.oktnyn(56))
            {
                if (seed % (ulong) ffeupq.oktnyn(482) < (ulong) ffeupq.oktnyn(483))
                {
                    // Only the seed handed on and the reduced value derived from it are affected
                    // by this XOR. The comparison that triggered it is not repeated.
                    seed ^= (ulong) ffeupq.oktnyn(484);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(485);
                int selector = ffeuoa.dpyrwh(107);
                int state = 3;
                // Case 106 restores both selector and state to their start values, case 107
                // detours, case 109 rotates selector, and case 108 consults it. Which of these
                // runs depends on the XOR key.
                while (true)
                {
                    state ^= ffeupq.oktnyn(1089);
                    switch (state)
                    {
                        case 106:
                            selector = ffeuoa.dpyrwh(107);
                            state = 3;
                            continue;
                        case 107:
                            state = 5;
                            continue;
                        case 108:
                            switch (selector)
                            {
                                case -110:
                                    text = reduced.ToString(ffeupp.oktnyk(26045));
                                    selector = ffeupc.nbaebc(81);
                                    break;
                                case -109:
                                    // With text still null, the concatenation is only the suffix
                                    // string. The test therefore depends on whether case -110 has
                                    // already formatted the reduced seed.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(26019)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugl.gyvewf(seed, licenseKey, product);
                                    }
                                    selector = -31;
                                    break;
                                case -108:
                                    selector = -32;
                                    break;
                                case -107:
                                    // Taking this case ends the chain at this link and returns a
                                    // flag read from the table, not a result computed from the
                                    // key.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeupq.oktnyn(7);
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(39);
                            state = ffeupq.oktnyn(5);
                            continue;
                        case 109:
                            selector ^= ffeupq.oktnyn(39);
                            state = ffeupq.oktnyn(5);
                            continue;
                        default:
                            state = ffeupq.oktnyn(5);
                            continue;
                    }
                }
            }
            return ffeugl.gyvewf(seed, licenseKey, product);
        }
    }
}
