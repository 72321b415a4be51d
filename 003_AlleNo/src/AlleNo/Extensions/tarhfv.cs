/*
 * Forms the first stage of the boolean check chain. It reduces the seed and, only when the result
 * is below a table threshold, may XOR it and run a loop with two levels of state. The outer state
 * selects a branch, and the inner step formats the reduced seed and measures it. The loop either
 * breaks out or returns a result taken from table entry 0 straight to the caller. In every other
 * case the answer comes from tarhfw.apgrij, which receives the possibly changed seed.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfv
    {
        internal static bool ltflgj(ulong seed, string? licenseKey, tarhlw product)
        {
            string? text = default;

            // Everything after this sees the seed bounded by the modulus.
            seed %= (ulong)tarhnv.ewqdju(474);
            // The decimal cast allows an exact comparison of the unsigned seed with the signed
            // table value. Seeds at or above it skip directly to the next stage.
            if ((decimal)seed < tarhnv.ewqdju(475))
            {
                // Only seeds whose remainder falls below the bound are XORed, and the XORed seed
                // is also what gets passed on.
                if (seed % (ulong)tarhnv.ewqdju(48) < (ulong)tarhnv.ewqdju(476))
                    seed ^= (ulong)tarhnv.ewqdju(477);

                var reduced = seed % (ulong)tarhnv.ewqdju(478);
                var step = tarhnv.ewqdju(1082);
                var state = -30;
                var checking = true;
                while (checking)
                {
                    state ^= tarhnv.ewqdju(1071);
                    switch (state)
                    {
                        case -118:
                            state = -27;
                            break;
                        case -117:
                            step = tarhnv.ewqdju(1082);
                            state = -30;
                            break;
                        case -116:
                            switch (step)
                            {
                                case 116:
                                    step = 31;
                                    break;
                                case 117:
                                    // Setting checking to false and then continue makes the while
                                    // test fail at once, so the loop exits and the chain goes on
                                    // to tarhfw.apgrij.
                                    if ((text + tarhnu.ewqdjr(22325)).ToArray().Count() >= tarhnv.ewqdju(6))
                                    {
                                        checking = false;
                                        continue;
                                    }
                                    step = tarhnv.ewqdju(1063);
                                    break;
                                case 118:
                                    text = reduced.ToString(tarhnu.ewqdjr(22275));
                                    step = 30;
                                    break;
                                case 119:
                                    // This branch returns immediately with a value fixed by table
                                    // entry 0, so no later stage runs.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    // continue skips the step XOR below, so only the outer state
                                    // changes on this path.
                                    state = tarhbi.oyvfhk(85);
                                    continue;
                            }
                            // Each handled step is XORed before the next turn. Case labels are
                            // post-XOR values, like the outer states.
                            step ^= tarhnv.ewqdju(1100);
                            state = tarhaz.svywcj(88);
                            break;
                        case -115:
                            step ^= tarhnv.ewqdju(1100);
                            state = tarhaz.svywcj(88);
                            break;
                        default:
                            state = tarhaz.svywcj(88);
                            break;
                    }
                }
            }

            return tarhfw.apgrij(seed, licenseKey, product);
        }
    }
}
