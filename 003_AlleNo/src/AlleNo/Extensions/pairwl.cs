/*
 * Second link of the pairwk chain. It reduces the seed, and seeds at or above a threshold pass
 * straight to pairwm.jsrank. Smaller seeds may be XORed and then enter a switch loop. An outer
 * state drives an inner step that formats the remainder, checks a length and then forwards or
 * returns. The boolean it gives back comes either from its own end case or from the rest of the
 * chain.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwl
    {
        internal static bool sphpwz(ulong seed, string key, paisdp context)
        {
            // Each link applies its own modulus, so the seed passed on is always below this link's
            // divisor.
            seed %= (ulong)paisfm.wxhjtb(480);
            // Comparing as decimal avoids a signed and unsigned mix, and a threshold of zero or
            // less sends every seed to the direct forward.
            if ((decimal)seed < paisfm.wxhjtb(48))
            {
                if (seed % (ulong)paisfm.wxhjtb(481) < (ulong)paisfm.wxhjtb(482))
                {
                    seed ^= (ulong)paisfm.wxhjtb(483);
                }
                // The remainder uses the seed after the optional XOR, and the same seed value is
                // passed on if this link forwards.
                var remainder = seed % (ulong)paisfm.wxhjtb(484);
                // text is null until case -85 formats it. Concat turns null into an empty string,
                // so a test before that counts only the suffix.
                string text = null;
                var step = paisde.xoxrby(44);
                var state = 14;

                for (; ; )
                {
                    // XOR masking happens before the match. Results outside 84 to 87 are reset
                    // below the switch.
                    state ^= paisfm.wxhjtb(1085);
                    switch (state)
                    {
                        case 84:
                            step = paisde.xoxrby(44);
                            state = 14;
                            continue;
                        case 85:
                            // A broken case re-masks step and re-enters. The default leaves step
                            // unchanged and redirects state instead.
                            switch (step)
                            {
                                case -85:
                                    text = remainder.ToString(paisfl.wxhjsy(19406));
                                    step = -9;
                                    break;
                                case -84:
                                    step = -10;
                                    break;
                                case -83:
                                    // The character count is text length plus suffix length. For
                                    // instance, "12" plus a 1-character suffix is 3, and
                                    // forwarding needs at least the threshold.
                                    if (string.Concat(text, paisfl.wxhjsy(19408)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwm.jsrank(seed, key, context);
                                    }
                                    step = -12;
                                    break;
                                case -82:
                                    // Returns whether wxhjtb(0) is non-zero, so later links are
                                    // not called.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = paisfm.wxhjtb(36);
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(32);
                            state = paisfm.wxhjtb(52);
                            continue;
                        case 86:
                            state = 15;
                            continue;
                        case 87:
                            step ^= paisfm.wxhjtb(32);
                            state = paisfm.wxhjtb(52);
                            continue;
                    }
                    state = paisfm.wxhjtb(52);
                }
            }

            // Seeds not below the threshold reach here without any XOR.
            return pairwm.jsrank(seed, key, context);
        }
    }
}
