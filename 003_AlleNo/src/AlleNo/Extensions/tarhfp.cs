/*
 * Forms the fifth stage of the seed chain. It reduces the seed, then runs a decision loop that
 * skips ahead, XORs the seed, or stops. A hashing loop follows that either ends the whole chain or
 * continues it. Control passes next to tarhfq.sarkim with the seed as changed here. The licence
 * key and product are passed on without being read.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class tarhfp
    {
        internal static void ciwlow(ulong seed, string? licenseKey, tarhlw product)
        {
            var hash = 0;
            var callNext = false;
            var mix = false;

            // All tests below see the seed after this modulus, never the original.
            seed %= (ulong)tarhnv.ewqdju(453);
            var state = tarhnv.ewqdju(1063);
            var checking = true;
            while (checking)
            {
                // Each turn XORs the state, and unmatched results restart at the initial value.
                state ^= tarhnv.ewqdju(1026);
                switch (state)
                {
                    case 106:
                        // Compares a remainder, so seeds that differ by a multiple of the modulus
                        // behave alike here.
                        if (seed % (ulong)tarhnv.ewqdju(455) >= (ulong)tarhnv.ewqdju(23))
                            checking = false;
                        else
                            state = 29;
                        break;
                    case 107:
                        state = 27;
                        break;
                    case 108:
                        // When this holds, callNext is set and the stage skips mixing and hashing.
                        if (seed >= (ulong)tarhnv.ewqdju(454))
                        {
                            callNext = true;
                            checking = false;
                        }
                        else
                            state = 26;
                        break;
                    case 109:
                        mix = true;
                        checking = false;
                        break;
                    default:
                        state = tarhnv.ewqdju(1063);
                        break;
                }
            }

            if (!callNext)
            {
                if (mix)
                    seed ^= (ulong)tarhnv.ewqdju(456);

                // Hashing uses the remainder of the possibly mixed seed by another table modulus.
                var reduced = seed % (ulong)tarhnv.ewqdju(457);
                state = tarhnq.vfiyhp(46);
                while (!callNext)
                {
                    state ^= tarhnv.ewqdju(1097);
                    switch (state)
                    {
                        case -106:
                            state = tarhnq.vfiyhp(70);
                            break;
                        case -105:
                            hash = reduced.ToString(tarhnu.ewqdjr(22035)).GetHashCode();
                            state = -14;
                            break;
                        case -104:
                            // This branch reads hash and may run before hash is set. A hash of 0
                            // contributes one character plus the suffix.
                            if ((hash.ToString() + tarhnu.ewqdjr(22033)).ToArray().Count() >= tarhnv.ewqdju(6))
                                callNext = true;
                            else
                                state = -13;
                            break;
                        case -103:
                            // This early return stops the chain before tarhfq.sarkim.
                            return;
                        default:
                            state = tarhnq.vfiyhp(46);
                            break;
                    }
                }
            }

            tarhfq.sarkim(seed, licenseKey, product);
        }
    }
}
