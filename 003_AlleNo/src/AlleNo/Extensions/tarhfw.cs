/*
 * Forms the second stage of the boolean check chain. It reduces the seed and, only when the result
 * is below a threshold, may XOR it and run a loop of outer states and inner steps. That loop
 * formats the reduced seed and tests its length. It either breaks out to call tarhfx.yvwymf or
 * returns a value decided by table entry 0. When the seed is not below the threshold, it goes
 * straight to the next stage.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfw
    {
        internal static bool apgrij(ulong seed, string? licenseKey, tarhlw product)
        {
            string? text = default;

            // The modulus here bounds the seed for the threshold test and for mixing.
            seed %= (ulong)tarhnv.ewqdju(479);
            // The comparison is exact in decimal. A seed at or above the table value bypasses the
            // loop.
            if ((decimal)seed < tarhnv.ewqdju(33))
            {
                // XORing depends on a second remainder, and the mixed seed is also what is passed
                // on.
                if (seed % (ulong)tarhnv.ewqdju(480) < (ulong)tarhnv.ewqdju(481))
                    seed ^= (ulong)tarhnv.ewqdju(482);

                var reduced = seed % (ulong)tarhnv.ewqdju(483);
                var step = tarhnv.ewqdju(1063);
                var state = tarhnv.ewqdju(1082);
                var checking = true;
                while (checking)
                {
                    state ^= tarhnv.ewqdju(1071);
                    switch (state)
                    {
                        case 111:
                            // The inner step is dispatched only from this outer state; other outer
                            // states just move the state or XOR the step.
                            switch (step)
                            {
                                case 114:
                                    text = reduced.ToString(tarhnu.ewqdjr(22280));
                                    step = 29;
                                    break;
                                case 115:
                                    // text starts as null, and concatenation treats null as empty,
                                    // so if this runs before formatting, only the suffix length
                                    // counts.
                                    if ((text + tarhnu.ewqdjr(22294)).ToArray().Count() >= tarhnv.ewqdju(6))
                                    {
                                        checking = false;
                                        // This continue lands on the while test with checking
                                        // false, which ends the loop and goes on to tarhfx.yvwymf.
                                        continue;
                                    }
                                    step = 27;
                                    break;
                                case 116:
                                    step = tarhnv.ewqdju(50);
                                    break;
                                case 117:
                                    // Returns early with a result set only by table entry 0,
                                    // cutting off the rest of the chain.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    // Skips the step XOR and changes only the outer state.
                                    state = 30;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(964);
                            state = tarhnv.ewqdju(0);
                            break;
                        case 112:
                            state = 31;
                            break;
                        case 113:
                            step = tarhnv.ewqdju(1063);
                            state = tarhnv.ewqdju(1082);
                            break;
                        case 114:
                            step ^= tarhnv.ewqdju(964);
                            state = tarhnv.ewqdju(0);
                            break;
                        default:
                            state = tarhnv.ewqdju(0);
                            break;
                    }
                }
            }

            return tarhfx.yvwymf(seed, licenseKey, product);
        }
    }
}
