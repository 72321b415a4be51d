/*
 * Eighth link of the pairwk chain, handing on to pairws.fpjwkw. It reduces the seed and tests it
 * against a threshold. Seeds at or above it forward directly. Others may be XORed before a masked
 * switch loop formats a remainder and compares the length of text plus suffix. The loop then
 * forwards or ends the chain with the wxhjtb(0) test.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwr
    {
        internal static bool wgajxu(ulong seed, string key, paisdp context)
        {
            // The modulus keeps the seed below this link's divisor, and a divisor of zero throws.
            seed %= (ulong)paisfm.wxhjtb(509);
            // The decimal cast compares the ulong seed with the signed int threshold, so a
            // negative threshold sends every seed to the direct forward.
            if ((decimal)seed < paisfm.wxhjtb(40))
            {
                if (seed % (ulong)paisfm.wxhjtb(510) < (ulong)paisfm.wxhjtb(511))
                {
                    seed ^= (ulong)paisfm.wxhjtb(512);
                }
                // Computed after the optional XOR, so it describes the seed that is forwarded.
                var remainder = seed % (ulong)paisfm.wxhjtb(513);
                string text = null;
                var step = paisfm.wxhjtb(42);
                var state = -18;

                for (; ; )
                {
                    // state is masked before matching. Only -83 to -80 are handled, and anything
                    // else is reset after the switch.
                    state ^= paisfm.wxhjtb(40);
                    switch (state)
                    {
                        case -83:
                            step = paisfm.wxhjtb(42);
                            state = -18;
                            continue;
                        case -82:
                            state = paisde.xoxrby(30);
                            continue;
                        case -81:
                            // Cases that break re-mask step and re-enter. The default case
                            // redirects state only.
                            switch (step)
                            {
                                case 92:
                                    // For example, "10" with a 2-character suffix counts 4. The
                                    // link forwards only when the count reaches the threshold.
                                    if (string.Concat(text, paisfl.wxhjsy(19054)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairws.fpjwkw(seed, key, context);
                                    }
                                    step = paisfm.wxhjtb(43);
                                    break;
                                case 93:
                                    text = remainder.ToString(paisfl.wxhjsy(19331));
                                    step = 10;
                                    break;
                                case 94:
                                    step = 8;
                                    break;
                                case 95:
                                    // Ends the chain with whether wxhjtb(0) is non-zero and skips
                                    // pairws.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -13;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(515);
                            state = paisde.xoxrby(44);
                            continue;
                        case -80:
                            step ^= paisfm.wxhjtb(515);
                            state = paisde.xoxrby(44);
                            continue;
                    }
                    state = paisde.xoxrby(44);
                }
            }

            // Seeds not below the threshold arrive here, reduced but not XORed.
            return pairws.fpjwkw(seed, key, context);
        }
    }
}
