/*
 * Holds the fifth step of the chain. It reduces and possibly XORs the seed, runs the flattened
 * loop when the seed is under the threshold, and then hands off to aetylj.loxkxl. state begins at
 * a lookup value and step at the literal 15. Each pass XORs step with one key, and after each
 * inner break state is XORed with a different key. The formatting and length test decide whether
 * the loop finishes normally, and state 88 returns early with a lookup comparison.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetyli
    {
        internal static bool gargko(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            // All later tests use this reduced seed. Keeping the reduction before the threshold
            // comparison keeps that comparison within the divisor's range for positive lookups.
            seed %= (ulong)(long)aetypt.alufbp(1043);
            var inRange = seed < new decimal(aetypt.alufbp(503));
            if (inRange)
            {
                if (seed % (ulong)(long)aetypt.alufbp(1044) < (ulong)(long)aetypt.alufbp(1023))
                {
                    seed ^= (ulong)aetypt.alufbp(1045);
                }
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1046);
                int state = aetypt.alufbp(25);
                int step = 15;
                bool passed = false;

                while (!passed)
                {
                    // The XOR is its own inverse, so a case that sets step to a value and lets
                    // this line run again maps back to a predictable outer case.
                    step ^= aetypt.alufbp(43);
                    switch (step)
                    {
                        case 82:
                            state = aetypt.alufbp(25);
                            step = 15;
                            continue;

                        case 83:
                            switch (state)
                            {
                                case 85:
                                    state = 14;
                                    break;

                                case 86:
                                    var combined = string.Concat(formatted, aetyps.alufbm(4183));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    state = 3;
                                    break;

                                case 87:
                                    formatted = remainder.ToString(aetyps.alufbm(4165));
                                    state = aetypt.alufbp(48);
                                    break;

                                case 88:
                                    // This return skips the call to aetylj, so the rest of the
                                    // chain does not run on this path.
                                    return aetypt.alufbp(0) != 0;

                                default:
                                    step = aetypt.alufbp(32);
                                    continue;
                            }
                            state ^= aetypt.alufbp(1089);
                            break;

                        case 84:
                            step = 14;
                            continue;

                        case 85:
                            state ^= aetypt.alufbp(1089);
                            break;
                    }
                    step = aetypt.alufbp(53);
                }
            }

            // The altered seed and the caller's text and context go on to the next step unchanged
            // apart from the seed.
            return aetylj.loxkxl(seed, text, context);
        }
    }
}
