/*
 * Implements the sixth step, which mirrors the earlier methods. Here step starts at -13 and the
 * outer cases are negative, so XORing with the key flips values in that negative range. When the
 * loop passes, or the threshold test fails, control moves to aetylk.gmcimu with the adjusted seed.
 * The only way to return without calling the next method is the comparison in state 90.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetylj
    {
        internal static bool loxkxl(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            seed %= (ulong)(long)aetypt.alufbp(1047);
            var inRange = seed < new decimal(aetypt.alufbp(1048));
            if (inRange)
            {
                if (seed % (ulong)(long)aetypt.alufbp(758) < (ulong)(long)aetypt.alufbp(1049))
                {
                    seed ^= (ulong)aetypt.alufbp(1050);
                }
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1051);
                int state = aetypt.alufbp(49);
                // Starting from -13 means that the first XOR with the key decides which of cases
                // -91 to -88 runs first.
                int step = -13;
                bool passed = false;

                while (!passed)
                {
                    step ^= aetypt.alufbp(1089);
                    switch (step)
                    {
                        case -91:
                            // step is taken from aetypv.alufcr here and then continues, so the
                            // next XOR works from that value rather than the bottom reset.
                            step = aetypv.alufcr(46);
                            continue;

                        case -90:
                            state = aetypt.alufbp(49);
                            step = -13;
                            continue;

                        case -89:
                            switch (state)
                            {
                                case 87:
                                    var combined = string.Concat(formatted, aetyps.alufbm(4220));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    state = aetypt.alufbp(53);
                                    break;

                                case 88:
                                    state = 11;
                                    break;

                                case 89:
                                    // formatted must be set by this state before state 87 can test
                                    // a non-empty prefix. The order of the state values enforces
                                    // this.
                                    formatted = remainder.ToString(aetyps.alufbm(4203));
                                    state = 4;
                                    break;

                                case 90:
                                    return aetypt.alufbp(0) != 0;

                                default:
                                    step = -3;
                                    continue;
                            }
                            state ^= aetypt.alufbp(1088);
                            break;

                        case -88:
                            state ^= aetypt.alufbp(1088);
                            break;
                    }
                    // The bottom reset reads from aetyoz.njjicp, while the starting step is a
                    // literal. The two have to agree for the loop to cycle as intended.
                    step = aetyoz.njjicp(72);
                }
            }
            return aetylk.gmcimu(seed, text, context);
        }
    }
}
