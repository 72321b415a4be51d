/*
 * Runs the fourth step of the reduction chain and forwards the seed, text and context to
 * aetyli.gargko. The seed is reduced modulo one lookup, compared against another, and then perhaps
 * XORed before its remainder feeds the loop. As in the preceding methods, step selects the outer
 * case after an XOR with a fixed key. state is read only in case 94, and after every inner break
 * it is XORed with a second key, so the literal values assigned in the inner cases are never the
 * next state as written.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetylh
    {
        internal static bool afhrhj(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            seed %= (ulong)(long)aetypt.alufbp(1038);
            var inRange = seed < new decimal(aetypt.alufbp(29));
            if (inRange)
            {
                if (seed % (ulong)(long)aetypt.alufbp(1039) < (ulong)(long)aetypt.alufbp(1040))
                {
                    seed ^= (ulong)aetypt.alufbp(1041);
                }
                // This remainder is computed after the optional XOR, so it reflects the altered
                // seed rather than the reduced input.
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1042);
                int state = aetyoz.njjicp(72);
                int step = aetypt.alufbp(19);
                bool passed = false;

                while (!passed)
                {
                    step ^= aetypt.alufbp(1087);
                    switch (step)
                    {
                        case 92:
                            step = 8;
                            continue;

                        case 93:
                            state = aetyoz.njjicp(72);
                            step = aetypt.alufbp(19);
                            continue;

                        case 94:
                            switch (state)
                            {
                                case -83:
                                    state = aetypv.alufcr(46);
                                    break;

                                case -82:
                                    // The check counts characters after concatenation. Converting
                                    // to an array and counting gives the same figure as the
                                    // string's Length.
                                    var combined = string.Concat(formatted, aetyps.alufbm(4110));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    state = -29;
                                    break;

                                case -81:
                                    formatted = remainder.ToString(aetyps.alufbm(4156));
                                    state = -3;
                                    break;

                                case -80:
                                    return aetypt.alufbp(0) != 0;

                                // Any state outside -83 to -80 lands here and sets step to 9
                                // without touching state, then skips the reset at the end of the
                                // loop body.
                                default:
                                    step = 9;
                                    continue;
                            }
                            state ^= aetypt.alufbp(1088);
                            break;

                        case 95:
                            state ^= aetypt.alufbp(1088);
                            break;
                    }
                    step = aetypt.alufbp(49);
                }
            }
            // Execution reaches this call both when the threshold test fails and when the loop
            // ends through passed.
            return aetyli.gargko(seed, text, context);
        }
    }
}
