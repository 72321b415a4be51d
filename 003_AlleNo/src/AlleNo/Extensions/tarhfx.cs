/*
 * Forms the third stage of the boolean check chain and follows the same two-level scheme. The seed
 * is reduced, compared with a threshold, and possibly XORed. A loop of outer states and inner
 * steps then formats the remainder and checks its length. The stage either leaves the loop to call
 * tarhfy.egxpgu, or returns early with a value taken from table entry 0. Seeds at or above the
 * threshold go straight to the next stage.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfx
    {
        internal static bool yvwymf(ulong seed, string? licenseKey, tarhlw product)
        {
            string? text = default;

            // Every later test and the value passed on derive from this reduced seed.
            seed %= (ulong)tarhnv.ewqdju(484);
            // The decimal comparison avoids mixing unsigned and signed types. Failing it skips
            // directly to tarhfy.egxpgu.
            if ((decimal)seed < tarhnv.ewqdju(32))
            {
                // Only some remainders trigger the XOR, so seeds differing by the modulus are
                // treated alike.
                if (seed % (ulong)tarhnv.ewqdju(485) < (ulong)tarhnv.ewqdju(257))
                    seed ^= (ulong)tarhnv.ewqdju(486);

                var reduced = seed % (ulong)tarhnv.ewqdju(487);
                var step = tarhnv.ewqdju(1082);
                var state = tarhaz.svywcj(88);
                var checking = true;
                while (checking)
                {
                    state ^= tarhnv.ewqdju(973);
                    switch (state)
                    {
                        case -111:
                            // Step values change by XOR after each handled case, so the labels
                            // here are post-XOR results.
                            switch (step)
                            {
                                case 107:
                                    step = tarhnv.ewqdju(1003);
                                    break;
                                case 108:
                                    // When text is still null, concatenation yields just the
                                    // suffix, so the count is the suffix length alone.
                                    if ((text + tarhnu.ewqdjr(22378)).ToArray().Count() >= tarhnv.ewqdju(6))
                                    {
                                        checking = false;
                                        continue;
                                    }
                                    step = 30;
                                    break;
                                case 109:
                                    text = reduced.ToString(tarhnu.ewqdjr(22343));
                                    step = 28;
                                    break;
                                case 110:
                                    // The early return bypasses every later stage and yields
                                    // whatever table entry 0 decides.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = -27;
                                    // This continue skips the step XOR and moves only the outer
                                    // state.
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1026);
                            state = tarhaz.svywcj(86);
                            break;
                        case -110:
                            step = tarhnv.ewqdju(1082);
                            state = tarhaz.svywcj(88);
                            break;
                        case -109:
                            state = -28;
                            break;
                        case -108:
                            step ^= tarhnv.ewqdju(1026);
                            state = tarhaz.svywcj(86);
                            break;
                        default:
                            state = tarhaz.svywcj(86);
                            break;
                    }
                }
            }

            // The seed passed on keeps any XOR applied above.
            return tarhfy.egxpgu(seed, licenseKey, product);
        }
    }
}
