/*
 * Forms the seventh stage of the seed chain, structured like the earlier stages. The seed is
 * reduced, and a decision loop then sets callNext, sets mix, or just stops. Unless callNext is
 * set, the seed may be XORed, its remainder is hashed, and a length test either continues the
 * chain or returns. The stage ends by calling tarhfs.blsvuv with the current seed, key and
 * product.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfr
    {
        internal static void ttxfee(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Later tests depend on this bounded seed, not the value the caller passed.
            seed %= (ulong)tarhnv.ewqdju(463);
            var state = tarhnq.vfiyhp(56);
            var checking = true;
            while (checking)
            {
                // The XOR comes before dispatch, so the case labels are post-XOR values. The
                // default branch restarts at the initial state.
                state ^= tarhnv.ewqdju(272);
                switch (state)
                {
                    case -117:
                        state = tarhaz.svywcj(86);
                        break;
                    case -116:
                        // This stops the loop with mix still false when the remainder reaches the
                        // bound, so no XOR is applied.
                        if (seed % (ulong)tarhnv.ewqdju(465) >= (ulong)tarhnv.ewqdju(7))
                            checking = false;
                        else
                            state = -29;
                        break;
                    case -115:
                        // A seed at or above this bound skips the hashing block entirely.
                        if (seed >= (ulong)tarhnv.ewqdju(464))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = -31;
                        break;
                    case -114:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnq.vfiyhp(56);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(466);

                // The remainder of the possibly mixed seed is the only input to the hash.
                var reduced = seed % (ulong)tarhnv.ewqdju(467);
                state = tarhnv.ewqdju(5);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(1083);
                    switch (state)
                    {
                        case 110:
                            state = 28;
                            break;
                        case 111:
                            // This counts the characters of hash text plus suffix. A hash still at
                            // 0 gives one digit.
                            if ((hash.ToString() + tarhnu.ewqdjr(22139)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = 3;
                            break;
                        case 112:
                            hash = reduced.ToString(tarhnu.ewqdjr(22084)).GetHashCode();
                            state = 29;
                            break;
                        case 113:
                            // This return ends the chain here, and tarhfs.blsvuv is never reached.
                            return;
                        default:
                            state = tarhnv.ewqdju(5);
                            break;
                    }
                }
            }

            tarhfs.blsvuv(seed, licenseKey, product);
        }
    }
}
