/*
 * First link of the chain started by pairwj.ovdcsv. It reduces the seed, and seeds at or above a
 * threshold forward straight to pairwl.sphpwz. Smaller seeds may be XORed and then run a two-level
 * switch loop. The outer state chooses between resetting step, dispatching on it and re-masking
 * it. The inner step formats a remainder, tests its length and then forwards or ends the chain.
 * Every result comes from that end test or from later links.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;


namespace AlleNo.Extensions
{
    internal static class pairwk
    {
        internal static bool qncqcx(ulong seed, string key, paisdp context)
        {
            seed %= (ulong)paisfm.wxhjtb(475);
            // The decimal cast lets the ulong seed be compared with an int. If the threshold is
            // negative, the test is false for every seed.
            if ((decimal)seed < paisfm.wxhjtb(476))
            {
                // Casting a negative int to ulong wraps to a value near ulong.MaxValue unless
                // checked arithmetic is on, so each divisor and mask is read as unsigned.
                if (seed % (ulong)paisfm.wxhjtb(477) < (ulong)paisfm.wxhjtb(23))
                {
                    seed ^= (ulong)paisfm.wxhjtb(478);
                }
                // A zero divisor here throws DivideByZeroException, which pairwj turns into a
                // LicensingException.
                var remainder = seed % (ulong)paisfm.wxhjtb(479);
                // string.Concat treats null as empty, so a length test run before formatting
                // counts only the suffix.
                string text = null;
                var step = pairsi.ihxjhx(56);
                var state = -13;

                for (; ; )
                {
                    // state is masked on each pass before the switch. Values that match no case
                    // are reset below the switch.
                    state ^= paisfm.wxhjtb(515);
                    switch (state)
                    {
                        case -94:
                            step = pairsi.ihxjhx(56);
                            state = -13;
                            continue;
                        case -93:
                            // Cases that break re-mask step and re-enter the cycle. The default
                            // case changes state only and leaves step untouched.
                            switch (step)
                            {
                                case -91:
                                    text = remainder.ToString(paisfl.wxhjsy(19346));
                                    step = -4;
                                    break;
                                case -90:
                                    // For example, a 3-character remainder text with a 2-character
                                    // suffix counts 5. Only a count at or above the threshold
                                    // forwards.
                                    if (string.Concat(text, paisfl.wxhjsy(19366)).ToArray().Count() >= paisfm.wxhjtb(6))
                                    {
                                        return pairwl.sphpwz(seed, key, context);
                                    }
                                    step = -14;
                                    break;
                                case -89:
                                    step = paisde.xoxrby(37);
                                    break;
                                case -88:
                                    // Ends the chain here, returning whether wxhjtb(0) is non-zero
                                    // without calling any later link.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    state = -12;
                                    continue;
                            }
                            step ^= paisfm.wxhjtb(32);
                            state = pairsi.ihxjhx(60);
                            continue;
                        case -92:
                            state = paisff.kcdows(77);
                            continue;
                        case -91:
                            step ^= paisfm.wxhjtb(32);
                            state = pairsi.ihxjhx(60);
                            continue;
                    }
                    state = pairsi.ihxjhx(60);
                }
            }

            // Seeds at or above the threshold skip the loop and forward as reduced, with no XOR.
            return pairwl.sphpwz(seed, key, context);
        }
    }
}
