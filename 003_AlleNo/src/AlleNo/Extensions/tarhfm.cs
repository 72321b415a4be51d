/*
 * Forms the second stage of the seed chain, reached from tarhfl.xgncdu, and follows the same
 * pattern. It reduces the seed by a different table modulus, then runs a decision loop that either
 * skips ahead, falls through, or XORs the seed. A hashing loop then either returns and ends the
 * chain or continues to tarhfn.ihmlkl. Only the seed changes. The licence key and product pass
 * through as given.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfm
    {
        internal static void mklgpr(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // Every threshold test below reads this reduced seed, not the caller's value.
            seed %= (ulong)tarhnv.ewqdju(439);
            var state = tarhnv.ewqdju(28);
            var checking = true;
            while (checking)
            {
                // State is XORed before each dispatch, so the case labels are the XOR results, not
                // the stored state values.
                state ^= tarhnv.ewqdju(990);
                switch (state)
                {
                    case 120:
                        state = tarhnv.ewqdju(29);
                        break;
                    case 121:
                        if (seed % (ulong)tarhnv.ewqdju(441) >= (ulong)tarhnv.ewqdju(25))
                            checking = false;
                        else
                            state = 10;
                        break;
                    case 122:
                        // Meeting this threshold sets callNext, which bypasses the mixing and
                        // hashing block.
                        if (seed >= (ulong)tarhnv.ewqdju(440))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = 8;
                        break;
                    case 123:
                        mix = true;
                        checking = false;
                        break;
                    // The default branch returns to the starting state, so the sequence repeats
                    // until one case stops the loop.
                    default:
                        state = tarhnv.ewqdju(28);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(442);

                var reduced = seed % (ulong)tarhnv.ewqdju(443);
                state = tarhnq.vfiyhp(52);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(973);
                    switch (state)
                    {
                        case -114:
                            // If this runs before hash is assigned, it measures "0" plus the
                            // suffix, because hash starts at zero.
                            if ((hash.ToString() + tarhnu.ewqdjr(22270)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -26;
                            break;
                        case -113:
                            // The hash comes from the culture and format-dependent text of
                            // reduced, and string hashing is randomized per process on .NET Core.
                            hash = reduced.ToString(tarhnu.ewqdjr(22214)).GetHashCode();
                            state = -7;
                            break;
                        case -112:
                            state = tarhaz.svywcj(87);
                            break;
                        case -111:
                            // Returning here stops the chain, so tarhfn.ihmlkl and every later
                            // stage are never called.
                            return;
                        default:
                            state = tarhnq.vfiyhp(52);
                            break;
                    }
                }
            }

            tarhfn.ihmlkl(seed, licenseKey, product);
        }
    }
}
