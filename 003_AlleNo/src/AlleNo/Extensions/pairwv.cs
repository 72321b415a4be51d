/*
 * Twelfth link of the pairwk chain, leading to pairww.sidvof. It reduces the seed and tests it
 * against a threshold, and larger seeds forward directly. Smaller seeds may be XORed, then a
 * masked switch loop formats the remainder and checks the length of text plus suffix. The loop
 * either forwards or ends the chain with whether wxhjtb(0) is non-zero.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwv
    {
        internal static bool axhgom(ulong seed, string key, paisdp context)
        {
            // The seed handed on is below this divisor, and a zero divisor throws to pairwj.
            seed %= (ulong)paisfm.wxhjtb(529);
            // Comparing as decimal keeps the int threshold signed, so a negative threshold sends
            // every seed to the direct forward.
            if ((decimal)seed < paisfm.wxhjtb(31))
            {
                if (seed % (ulong)paisfm.wxhjtb(530) < (ulong)paisfm.wxhjtb(58))
                {
                    seed ^= (ulong)paisfm.wxhjtb(531);
                }
                // Computed after the optional XOR, so it reflects the forwarded seed.
                var remainder = seed % (ulong)paisfm.wxhjtb(532);
                string text = null;
                var step = paisfm.wxhjtb(5);
                var state = -16;

                for (; ; )
                {
                    // The mask is applied before matching, and values outside -84 to -81 are reset
                    // after the switch.
                    state ^= paisfm.wxhjtb(47);
                    switch (state)
                    {
                        case -84:
                            step = paisfm.wxhjtb(5);
                            state = -16;
                            continue;
                        case -83:
                            // Cases that break re-mask step and re-enter. The default case
                            // redirects state only.
                            switch (step)
                            {
                                case 94:
                                    step = 3;
                                    break;
                                case 95:
                                    text = remainder.ToString(paisfl.wxhjsy(19213));
                                    step = paisfm.wxhjtb(1053);
                                    break;
                                case 96:
                                    // The length of text plus suffix must reach the threshold. For
                                    // example, "9" with a 2-character suffix gives 3.
                                    if (string.Concat(text, paisfl.wxhjsy(19215)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairww.sidvof(seed, key, context);
                                    }
                                    step = 60;
                                    break;
                                case 97:
                                    // Returns whether wxhjtb(0) is non-zero, so pairww is not
                                    // called.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -13;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(1087);
                            state = paisff.kcdows(77);
                            continue;
                        case -82:
                            state = -15;
                            continue;
                        case -81:
                            step ^= paisfm.wxhjtb(1087);
                            state = paisff.kcdows(77);
                            continue;
                    }
                    state = paisff.kcdows(77);
                }
            }

            // Seeds at or above the threshold forward reduced, with no XOR.
            return pairww.sidvof(seed, key, context);
        }
    }
}
