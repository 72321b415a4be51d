/*
 * Forms the fourth stage of the boolean check chain. The seed is reduced and compared with a
 * threshold. When it falls below, the seed may be XORed and a loop runs: outer states route
 * control, and inner steps format the remainder and test its length. The loop ends by breaking out
 * toward tarhfz.uvhtpj or by returning a value decided by table entry 0. Seeds at or above the
 * threshold skip the loop.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfy
    {
        internal static bool egxpgu(ulong seed, string? licenseKey, tarhlw product)
        {
            string? text = default;

            // Bounds the seed before the threshold test and before it is passed on.
            seed %= (ulong)tarhnv.ewqdju(488);
            // A seed failing this exact decimal comparison goes straight to tarhfz.uvhtpj with no
            // XOR applied.
            if ((decimal)seed < tarhnv.ewqdju(489))
            {
                // Mixing depends on a separate remainder; the XORed seed is also what reaches the
                // next stage.
                if (seed % (ulong)tarhnv.ewqdju(490) < (ulong)tarhnv.ewqdju(26))
                    seed ^= (ulong)tarhnv.ewqdju(491);

                var reduced = seed % (ulong)tarhnv.ewqdju(492);
                var step = tarhnv.ewqdju(39);
                var state = 7;
                var checking = true;
                while (checking)
                {
                    state ^= tarhnv.ewqdju(508);
                    switch (state)
                    {
                        case 113:
                            state = 2;
                            break;
                        case 114:
                            step = tarhnv.ewqdju(39);
                            state = 7;
                            break;
                        case 115:
                            // Inner steps run only from this outer state, and each handled step is
                            // XORed before the next turn.
                            switch (step)
                            {
                                case 119:
                                    // If formatting has not happened yet, null plus the suffix
                                    // counts only the suffix's characters.
                                    if ((text + tarhnu.ewqdjr(22348)).ToArray().Count() >= tarhnv.ewqdju(6))
                                    {
                                        checking = false;
                                        // With checking false, continue ends the loop and control
                                        // reaches the call to tarhfz.uvhtpj.
                                        continue;
                                    }
                                    step = tarhnv.ewqdju(38);
                                    break;
                                case 120:
                                    step = 19;
                                    break;
                                case 121:
                                    text = reduced.ToString(tarhnu.ewqdjr(22361));
                                    step = 28;
                                    break;
                                case 122:
                                    // This returns at once with the result from table entry 0, and
                                    // no later stage runs.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = tarhnv.ewqdju(1);
                                    // Changes only the outer state and skips the step XOR.
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1100);
                            state = tarhnv.ewqdju(0);
                            break;
                        case 116:
                            step ^= tarhnv.ewqdju(1100);
                            state = tarhnv.ewqdju(0);
                            break;
                        default:
                            state = tarhnv.ewqdju(0);
                            break;
                    }
                }
            }

            return tarhfz.uvhtpj(seed, licenseKey, product);
        }
    }
}
