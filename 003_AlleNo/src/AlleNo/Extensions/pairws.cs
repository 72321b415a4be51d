/*
 * Ninth link of the pairwk chain, leading to pairwt.irtptr. It repeats the reduce, compare and
 * optional-XOR pattern. Larger seeds forward directly. Smaller ones run a masked outer state and
 * inner step loop that formats a remainder and checks the length of text plus suffix. The loop
 * then forwards or returns the end test on wxhjtb(0).
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairws
    {
        internal static bool fpjwkw(ulong seed, string key, paisdp context)
        {
            // After reduction the seed is below this divisor, and a zero divisor throws to pairwj.
            seed %= (ulong)paisfm.wxhjtb(514);
            // The threshold is the same constant that other links use as an XOR mask, and the
            // decimal comparison keeps it signed.
            if ((decimal)seed < paisfm.wxhjtb(515))
            {
                if (seed % (ulong)paisfm.wxhjtb(516) < (ulong)paisfm.wxhjtb(517))
                {
                    seed ^= (ulong)paisfm.wxhjtb(518);
                }
                // Uses the seed after the optional XOR, which is also the value forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(519);
                string text = null;
                var step = paisfm.wxhjtb(0);
                var state = -17;

                for (; ; )
                {
                    // The mask is applied first. States outside -81 to -78 fall through to the
                    // reset below the switch.
                    state ^= paisfm.wxhjtb(1087);
                    switch (state)
                    {
                        case -81:
                            state = -14;
                            continue;
                        case -80:
                            step = paisfm.wxhjtb(0);
                            state = -17;
                            continue;
                        case -79:
                            // Cases that break re-mask step and continue. The default case changes
                            // state only.
                            switch (step)
                            {
                                case 82:
                                    text = remainder.ToString(paisfl.wxhjsy(19344));
                                    step = 6;
                                    break;
                                case 83:
                                    step = 1;
                                    break;
                                case 84:
                                    // The count is text length plus suffix length. For example,
                                    // "8" with a 4-character suffix gives 5, and the link forwards
                                    // at or above the threshold.
                                    if (string.Concat(text, paisfl.wxhjsy(19348)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwt.irtptr(seed, key, context);
                                    }
                                    step = 7;
                                    break;
                                case 85:
                                    // Returns whether wxhjtb(0) is non-zero and does not reach
                                    // pairwt.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -19;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(1042);
                            state = paisei.leidyk(75);
                            continue;
                        case -78:
                            step ^= paisfm.wxhjtb(1042);
                            state = paisei.leidyk(75);
                            continue;
                    }
                    state = paisei.leidyk(75);
                }
            }

            // Only seeds at or above the threshold arrive here, with no XOR applied.
            return pairwt.irtptr(seed, key, context);
        }
    }
}
