/*
 * Ends the bool chain by mixing the current millisecond into the seed. It then builds a text from
 * the seed, key and product and compares it with a formatted form of the seed. A match sets a
 * static flag that stays set for later calls. While the flag is set, the method formats a message
 * from the product and returns a result from aetypt.alufbp(1). Otherwise it passes key and product
 * on to aetyll.otjwit.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class aetyeh
    {
        /// <summary>
        /// Shared by every call in the process and only set to true in this file, so after one
        /// match each later call takes the flagged path without comparing again.
        /// </summary>
        internal static bool ochifo = false;

        internal static bool iesmtr(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            unchecked
            {
                // DateTime.Now.Millisecond is 0 to 999; inside unchecked, a seed near
                // ulong.MaxValue wraps round instead of throwing.
                seed += (ulong)DateTime.Now.Millisecond;
                string text = string.Concat(seed.ToString(),
                string.Format(aetyps.alufbm(25688), key, product));

                if (!ochifo) ochifo = text == seed.ToString(aetyps.alufbm(25703));

                if (ochifo)
                {
                    // Two values drive the nested loops: the outer state, XORed by
                    // aetypt.alufbp(517), decides when to step the inner phase, and phase moves
                    // between the message and return cases.
                    int phase = aetypv.alufcr(64);
                    int state = -6;
                    while (true)
                    {
                        state ^= aetypt.alufbp(517);
                        switch (state)
                        {
                            case -87:
                                phase = aetypv.alufcr(64);
                                state = -6;
                                continue;
                            case -86:
                                state = -4;
                                continue;
                            case -85:
                                switch (phase)
                                {
                                    case -92:
                                        phase = -4;
                                        break;
                                    case -91:
                                        message = string.Format(aetyps.alufbm(25699), product);
                                        phase = -2;
                                        break;
                                    case -90:
                                        message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                                        phase = -1;
                                        break;
                                    case -89:
                                        return aetypt.alufbp(1) != 0;
                                    default:
                                        state = aetypv.alufcr(45);
                                        continue;
                                }
                                phase ^= aetypt.alufbp(38);
                                state = aetypv.alufcr(64);
                                continue;
                            case -84:
                                phase ^= aetypt.alufbp(38);
                                state = aetypv.alufcr(64);
                                continue;
                            default:
                                state = aetypv.alufcr(64);
                                continue;
                        }
                    }
                }

                // The seed is not passed on, so the time-adjusted seed only matters to the
                // comparison above.
                return aetyll.otjwit(key, product, out message);
            }
        }
    }
}
