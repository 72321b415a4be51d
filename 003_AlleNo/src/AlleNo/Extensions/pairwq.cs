/*
 * Seventh link of the pairwk chain, leading to pairwr.wgajxu. The seed is reduced and compared
 * with a threshold, and larger seeds forward at once. Smaller seeds may be XORed and then enter a
 * masked two-level switch. There the remainder is formatted and its length plus a suffix is
 * checked before the link forwards or returns the wxhjtb(0) test.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwq
    {
        internal static bool tnikoy(ulong seed, string key, paisdp context)
        {
            // The seed passed on is kept below this divisor, and a zero divisor throws out to
            // pairwj.
            seed %= (ulong)paisfm.wxhjtb(504);
            // Decimal comparison keeps the int threshold signed. A negative threshold makes every
            // seed skip the loop.
            if ((decimal)seed < paisfm.wxhjtb(486))
            {
                if (seed % (ulong)paisfm.wxhjtb(505) < (ulong)paisfm.wxhjtb(506))
                {
                    seed ^= (ulong)paisfm.wxhjtb(507);
                }
                // Uses the post-XOR seed, which is also the value that is forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(508);
                string text = null;
                var step = pairsi.ihxjhx(56);
                var state = -12;

                for (; ; )
                {
                    // XOR masking happens before the switch. Values outside -86 to -83 are reset
                    // after it.
                    state ^= paisfm.wxhjtb(1085);
                    switch (state)
                    {
                        case -86:
                            state = -13;
                            continue;
                        case -85:
                            step = pairsi.ihxjhx(56);
                            state = -12;
                            continue;
                        case -84:
                            // Breaking cases re-mask step. The default case changes state and
                            // leaves step alone.
                            switch (step)
                            {
                                case -89:
                                    // Tested before text may have been set. Concat counts null as
                                    // empty, so the count can be the suffix length alone.
                                    if (string.Concat(text, paisfl.wxhjsy(19025)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwr.wgajxu(seed, key, context);
                                    }
                                    step = paisde.xoxrby(43);
                                    break;
                                case -88:
                                    step = -2;
                                    break;
                                case -87:
                                    text = remainder.ToString(paisfl.wxhjsy(19044));
                                    step = -15;
                                    break;
                                case -86:
                                    // Returns whether wxhjtb(0) is non-zero, which ends the chain
                                    // here.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -14;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(515);
                            state = pairsi.ihxjhx(60);
                            continue;
                        case -83:
                            step ^= paisfm.wxhjtb(515);
                            state = pairsi.ihxjhx(60);
                            continue;
                    }
                    state = pairsi.ihxjhx(60);
                }
            }

            // Seeds at or above the threshold forward with no XOR.
            return pairwr.wgajxu(seed, key, context);
        }
    }
}
