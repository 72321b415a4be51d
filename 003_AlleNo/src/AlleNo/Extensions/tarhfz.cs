/*
 * Forms the fifth stage of the boolean check chain, shaped like the stages before it. After
 * reducing the seed, it enters a two-level loop only when the seed is below a threshold, possibly
 * XORing the seed first. Inner steps format the remainder and measure it. The loop either exits
 * toward tarhga.sfmnsl or returns a value set by table entry 0. Larger seeds go straight on to
 * tarhga.sfmnsl.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfz
    {
        internal static bool uvhtpj(ulong seed, string? licenseKey, tarhlw product)
        {
            string? text = default;

            // All later comparisons and the value handed on use this bounded seed.
            seed %= (ulong)tarhnv.ewqdju(493);
            // The exact decimal comparison decides whether the loop runs at all.
            if ((decimal)seed < tarhnv.ewqdju(494))
            {
                // Only remainders under the bound cause the XOR, and the mixed seed is what
                // tarhga.sfmnsl receives.
                if (seed % (ulong)tarhnv.ewqdju(495) < (ulong)tarhnv.ewqdju(29))
                    seed ^= (ulong)tarhnv.ewqdju(496);

                var reduced = seed % (ulong)tarhnv.ewqdju(497);
                var step = tarhnv.ewqdju(7);
                var state = 0;
                var checking = true;
                while (checking)
                {
                    state ^= tarhnv.ewqdju(1103);
                    switch (state)
                    {
                        case 113:
                            // This outer state alone dispatches on step; the other outer states
                            // only move the state or XOR step.
                            switch (step)
                            {
                                case 107:
                                    text = reduced.ToString(tarhnu.ewqdjr(22190));
                                    step = 2;
                                    break;
                                case 108:
                                    step = 3;
                                    break;
                                case 109:
                                    // text may still be null here, in which case only the suffix
                                    // length is compared with the threshold.
                                    if ((text + tarhnu.ewqdjr(22188)).ToArray().Count() >= tarhnv.ewqdju(6))
                                    {
                                        checking = false;
                                        // continue re-tests the while condition, which is now
                                        // false, so control goes to tarhga.sfmnsl.
                                        continue;
                                    }
                                    step = tarhnv.ewqdju(1);
                                    break;
                                case 110:
                                    // Returns immediately with the value decided by table entry 0,
                                    // skipping tarhga.sfmnsl.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = tarhnv.ewqdju(23);
                                    // This continue skips the step XOR below.
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1071);
                            state = tarhnv.ewqdju(8);
                            break;
                        case 114:
                            state = 6;
                            break;
                        case 115:
                            step = tarhnv.ewqdju(7);
                            state = 0;
                            break;
                        case 116:
                            step ^= tarhnv.ewqdju(1071);
                            state = tarhnv.ewqdju(8);
                            break;
                        default:
                            state = tarhnv.ewqdju(8);
                            break;
                    }
                }
            }

            return tarhga.sfmnsl(seed, licenseKey, product);
        }
    }
}
