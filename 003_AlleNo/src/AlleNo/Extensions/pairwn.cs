/*
 * Fourth link of the pairwk chain, handing on to pairwo.lyrkln. The seed is reduced, and if it is
 * under a threshold it may be XORed and then runs a masked switch loop. In that loop, step formats
 * a remainder and tests the length of text plus suffix. It then either forwards or returns the
 * wxhjtb(0) test. Seeds at or above the threshold forward without entering the loop.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwn
    {
        internal static bool wrfips(ulong seed, string key, paisdp context)
        {
            // The seed leaving this link is always below this divisor, and a zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)paisfm.wxhjtb(490);
            // The decimal comparison keeps the int threshold signed, so a negative value sends
            // every seed to the direct forward.
            if ((decimal)seed < paisfm.wxhjtb(28))
            {
                if (seed % (ulong)paisfm.wxhjtb(341) < (ulong)paisfm.wxhjtb(491))
                {
                    seed ^= (ulong)paisfm.wxhjtb(492);
                }
                // Calculated after the optional XOR, so it reflects the seed that is forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(493);
                string text = null;
                var step = paisfm.wxhjtb(7);
                var state = -3;

                for (; ; )
                {
                    // XOR is applied first. Only -96 to -93 match, and anything else is reset
                    // after the switch.
                    state ^= paisfm.wxhjtb(40);
                    switch (state)
                    {
                        case -96:
                            state = -2;
                            continue;
                        case -95:
                            step = paisfm.wxhjtb(7);
                            state = -3;
                            continue;
                        case -94:
                            // Cases that break re-mask step. The default case changes state and
                            // leaves step as it is.
                            switch (step)
                            {
                                case 89:
                                    // For example, with text "7" and a 2-character suffix the
                                    // count is 3. The link forwards only at or above the
                                    // threshold.
                                    if (string.Concat(text, paisfl.wxhjsy(19233)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwo.lyrkln(seed, key, context);
                                    }
                                    step = 2;
                                    break;
                                case 90:
                                    text = remainder.ToString(paisfl.wxhjsy(19252));
                                    step = 7;
                                    break;
                                case 91:
                                    step = paisfm.wxhjtb(8);
                                    break;
                                case 92:
                                    // Stops the chain here with whether wxhjtb(0) is non-zero.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -1;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(40);
                            state = paisde.xoxrby(43);
                            continue;
                        case -93:
                            step ^= paisfm.wxhjtb(40);
                            state = paisde.xoxrby(43);
                            continue;
                    }
                    // Any state no case matched is reset here so that the loop continues.
                    state = paisde.xoxrby(43);
                }
            }

            // Reached only when the seed is at or above the threshold, with no XOR applied.
            return pairwo.lyrkln(seed, key, context);
        }
    }
}
