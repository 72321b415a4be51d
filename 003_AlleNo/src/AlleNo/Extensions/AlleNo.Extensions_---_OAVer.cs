/*
 * Reduces the incoming seed and, when it falls under a threshold, runs a small state machine over
 * its remainder before passing the seed, the text and the context on to aetylf.xjbejw. The
 * divisors, thresholds and keys come from aetypt.alufbp, and format strings come from
 * aetyps.alufbm, so the branches taken depend on those lookups. Two variables drive the loop. step
 * is XORed with a key on each pass to pick an outer case, and state picks an inner case inside the
 * step-91 branch.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    static class aetyle
    {
        internal static bool fublwg(ulong seed, string text, aetynu context)
        {
            string formatted = default;
            // The cast through long turns a negative lookup into a very large ulong divisor. A
            // lookup of zero would throw DivideByZeroException.
            seed %= (ulong)(long)aetypt.alufbp(1027);
            // The ulong seed converts exactly to decimal, so this comparison loses no precision
            // even for large seeds.
            var inRange = seed < new decimal(aetypt.alufbp(517));
            if (inRange)
            {
                if (seed % (ulong)(long)aetypt.alufbp(1028) < (ulong)(long)aetypt.alufbp(507))
                {
                    seed ^= (ulong)aetypt.alufbp(1029);
                }
                ulong remainder = seed % (ulong)(long)aetypt.alufbp(1030);
                int state = aetypt.alufbp(7);
                int step = 6;
                bool passed = false;

                // A continue jumps straight back to this test, so setting passed ends the loop at
                // once. The other way out is the return in state 96.
                while (!passed)
                {
                    step ^= aetypt.alufbp(1089);
                    switch (step)
                    {
                        case 90:
                            step = aetypt.alufbp(1);
                            continue;

                        case 91:
                            switch (state)
                            {
                                case 93:
                                    // formatted is still null if state 94 has not run yet.
                                    // string.Concat treats null as empty, so the count then covers
                                    // only the appended string.
                                    var combined = string.Concat(formatted, aetyps.alufbm(28554));
                                    if (Enumerable.ToArray(combined).Count() >= aetypt.alufbp(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    state = 58;
                                    break;

                                case 94:
                                    formatted = remainder.ToString(aetyps.alufbm(28582));
                                    state = 7;
                                    break;

                                case 95:
                                    state = aetypt.alufbp(8);
                                    break;

                                case 96:
                                    return aetypt.alufbp(0) != 0;

                                default:
                                    step = 7;
                                    continue;
                            }
                            state ^= aetypt.alufbp(43);
                            break;

                        case 92:
                            state = aetypt.alufbp(7);
                            step = 6;
                            continue;

                        case 93:
                            state ^= aetypt.alufbp(43);
                            break;
                    }
                    // This runs only after a break from the outer switch. Cases that continue skip
                    // it and choose their own next step.
                    step = aetypt.alufbp(0);
                }
            }
            return aetylf.xjbejw(seed, text, context);
        }
    }
}
