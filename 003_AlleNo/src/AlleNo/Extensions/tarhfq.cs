/*
 * Forms the sixth stage of the seed chain, following the same pattern as the other stages. A
 * modulus step comes first. A decision loop then chooses between skipping ahead, mixing the seed
 * by XOR, or stopping. A hashing loop next either returns, ending the chain, or moves on. The
 * stage hands the possibly changed seed, with the untouched key and product, to tarhfr.ttxfee.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfq
    {
        internal static void sarkim(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // The seed is bounded here before any branch reads it.
            seed %= (ulong)tarhnv.ewqdju(458);
            var state = tarhnq.vfiyhp(60);
            var checking = true;
            while (checking)
            {
                // The state is XORed on every turn. The default branch restores the initial state,
                // so unmatched values loop back.
                state ^= tarhnv.ewqdju(973);
                switch (state)
                {
                    case -120:
                        // A large enough remainder stops the loop with neither flag set, so the
                        // hashing block then runs on the unmixed seed.
                        if (seed % (ulong)tarhnv.ewqdju(460) >= (ulong)tarhnv.ewqdju(8))
                            checking = false;
                        else
                            state = -4;
                        break;
                    case -119:
                        // This test uses the seed itself; passing it sets callNext and bypasses
                        // hashing.
                        if (seed >= (ulong)tarhnv.ewqdju(459))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = -1;
                        break;
                    case -118:
                        state = -3;
                        break;
                    case -117:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnq.vfiyhp(60);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(461);

                // The reduced value is all that gets hashed. The seed passed on keeps any mixing.
                var reduced = seed % (ulong)tarhnv.ewqdju(462);
                state = tarhnq.vfiyhp(60);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(1026);
                    switch (state)
                    {
                        case -114:
                            hash = reduced.ToString(tarhnu.ewqdjr(22119)).GetHashCode();
                            state = tarhnq.vfiyhp(53);
                            break;
                        case -113:
                            // The length of hash text plus suffix decides the route. For example,
                            // -42 yields three characters before the suffix.
                            if ((hash.ToString() + tarhnu.ewqdjr(22130)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -31;
                            break;
                        case -112:
                            state = -32;
                            break;
                        case -111:
                            // Returning here ends the chain and skips tarhfr.ttxfee.
                            return;
                        default:
                            state = tarhnq.vfiyhp(60);
                            break;
                    }
                }
            }

            tarhfr.ttxfee(seed, licenseKey, product);
        }
    }
}
