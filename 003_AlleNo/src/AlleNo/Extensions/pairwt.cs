/*
 * Tenth link of the pairwk chain, passing on to pairwu.mppblf. It reduces the seed and compares it
 * with a threshold, and seeds at or above it forward straight on. Smaller seeds may be XORed, then
 * a masked switch loop formats a remainder and tests a length. After that the link forwards or
 * ends the chain with the wxhjtb(0) test.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwt
    {
        internal static bool irtptr(ulong seed, string key, paisdp context)
        {
            // The seed leaving this link is below this divisor, and a zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)paisfm.wxhjtb(520);
            // Shares its threshold constant with pairwp. The decimal cast keeps that threshold
            // signed when it is compared with the ulong seed.
            if ((decimal)seed < paisfm.wxhjtb(499))
            {
                if (seed % (ulong)paisfm.wxhjtb(521) < (ulong)paisfm.wxhjtb(12))
                {
                    seed ^= (ulong)paisfm.wxhjtb(522);
                }
                // Taken from the post-XOR seed, so the text tested below matches the forwarded
                // value.
                var remainder = seed % (ulong)paisfm.wxhjtb(523);
                string text = null;
                var step = pairsi.ihxjhx(66);
                var state = -6;

                for (; ; )
                {
                    // XOR is applied before the switch, and values outside -92 to -89 are reset
                    // after it.
                    state ^= paisfm.wxhjtb(1087);
                    switch (state)
                    {
                        case -92:
                            // Cases that break re-mask step. The default case changes state
                            // without touching step.
                            switch (step)
                            {
                                case -95:
                                    step = paisde.xoxrby(34);
                                    break;
                                case -94:
                                    // The link forwards once text plus suffix reaches the
                                    // threshold in characters. For example, 5 plus 1 gives 6.
                                    if (string.Concat(text, paisfl.wxhjsy(19385)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwu.mppblf(seed, key, context);
                                    }
                                    step = -15;
                                    break;
                                case -93:
                                    text = remainder.ToString(paisfl.wxhjsy(19404));
                                    step = -9;
                                    break;
                                case -92:
                                    // Returns whether wxhjtb(0) is non-zero, so pairwu is not
                                    // called.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -5;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(48);
                            state = pairsd.jwktrr(35);
                            continue;
                        case -91:
                            state = pairsd.jwktrr(33);
                            continue;
                        case -90:
                            step = pairsi.ihxjhx(66);
                            state = -6;
                            continue;
                        case -89:
                            step ^= paisfm.wxhjtb(48);
                            state = pairsd.jwktrr(35);
                            continue;
                    }
                    state = pairsd.jwktrr(35);
                }
            }

            // Seeds at or above the threshold forward as reduced, with no XOR.
            return pairwu.mppblf(seed, key, context);
        }
    }
}
