/*
 * Sixth link of the pairwk chain, passing on to pairwq.tnikoy. It applies the same reduce,
 * threshold and optional-XOR steps with its own constants. For seeds under the threshold, a masked
 * switch loop formats a remainder and tests a length. It then forwards or ends the chain with the
 * wxhjtb(0) test. Larger seeds go straight to the next link.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwp
    {
        internal static bool scqlyf(ulong seed, string key, paisdp context)
        {
            // After this step the seed is below this link's divisor, and any divide-by-zero is
            // wrapped by pairwj.
            seed %= (ulong)paisfm.wxhjtb(498);
            // Compared as decimal so that the int threshold stays signed. A threshold of zero or
            // less means no seed enters the loop.
            if ((decimal)seed < paisfm.wxhjtb(499))
            {
                if (seed % (ulong)paisfm.wxhjtb(500) < (ulong)paisfm.wxhjtb(501))
                {
                    seed ^= (ulong)paisfm.wxhjtb(502);
                }
                // Taken after the optional XOR, so the text tested below comes from the forwarded
                // seed.
                var remainder = seed % (ulong)paisfm.wxhjtb(503);
                string text = null;
                var step = pairsi.ihxjhx(52);
                var state = -16;

                for (; ; )
                {
                    // The mask is applied before matching. Unmatched states drop through to the
                    // reset below the switch.
                    state ^= paisfm.wxhjtb(1082);
                    switch (state)
                    {
                        case -95:
                            step = pairsi.ihxjhx(52);
                            state = -16;
                            continue;
                        case -94:
                            state = -10;
                            continue;
                        case -93:
                            // Cases that break re-mask step and re-enter. The default case alters
                            // state only.
                            switch (step)
                            {
                                case -88:
                                    step = paisde.xoxrby(41);
                                    break;
                                case -87:
                                    text = remainder.ToString(paisfl.wxhjsy(19316));
                                    step = -8;
                                    break;
                                case -86:
                                    // Counts text plus suffix characters. For example, "3" plus a
                                    // 3-character suffix is 4, and the link forwards only at or
                                    // above the threshold.
                                    if (string.Concat(text, paisfl.wxhjsy(19318)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwq.tnikoy(seed, key, context);
                                    }
                                    step = -7;
                                    break;
                                case -85:
                                    // Returns whether wxhjtb(0) is non-zero without calling
                                    // pairwq.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = pairsi.ihxjhx(60);
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(1042);
                            state = pairsi.ihxjhx(64);
                            continue;
                        case -92:
                            step ^= paisfm.wxhjtb(1042);
                            state = pairsi.ihxjhx(64);
                            continue;
                    }
                    state = pairsi.ihxjhx(64);
                }
            }

            // Seeds at or above the threshold forward as reduced, with no XOR.
            return pairwq.tnikoy(seed, key, context);
        }
    }
}
