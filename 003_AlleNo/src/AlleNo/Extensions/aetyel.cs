/*
 * Third link of the void chain, reached from aetyek.yxrllx and leading to aetyem.xaywrz. It
 * reduces the seed by aetypt.alufbp(282) and lets the route loop either forward at once or fall
 * through. It may then XOR the seed, hash the remainder, and forward only if the hash text plus a
 * suffix is long enough. Returning ends the chain for this call.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyel
    {
        internal static void ihyxjv(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(282);
                int route = 0;
                // The route loop shares its start value aetypv.alufcr(57) with aetyek.yxrllx but
                // has its own XOR key, aetypt.alufbp(1091); the labels -93 to -90 are matched
                // after that mix.
                int state = aetypv.alufcr(57);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(1091);
                    switch (state)
                    {
                        case -93:
                            if (seed >= (ulong)aetypt.alufbp(283))
                                route = 3;
                            else
                                state = -4;
                            break;
                        case -92:
                            state = -3;
                            break;
                        case -91:
                            if (seed % (ulong)aetypt.alufbp(284) >= (ulong)aetypt.alufbp(17))
                                route = 2;
                            else
                                state = aetypv.alufcr(45);
                            break;
                        case -90:
                            route = 1;
                            break;
                        default:
                            state = aetypv.alufcr(57);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyem.xaywrz(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(285);
                ulong remainder = seed % (ulong)aetypt.alufbp(286);
                // The step loop takes both its start value and its post-miss value from
                // aetylz.pkcihh(82), and one case fetches the next step from aetylz.pkcihh(80).
                int step = aetylz.pkcihh(82);
                while (true)
                {
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case -82:
                            // Enumerable.ToArray on a string yields its chars, so Count is the
                            // string's length: a hash of 1234567 gives 7 chars before the suffix
                            // is added.
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25816)).Count() >= aetypt.alufbp(6))
                            {
                                aetyem.xaywrz(seed, key, product);
                                return;
                            }
                            step = -23;
                            break;
                        case -81:
                            step = aetylz.pkcihh(80);
                            break;
                        case -80:
                            hash = remainder.ToString(aetyps.alufbm(25795)).GetHashCode();
                            step = -10;
                            break;
                        case -79:
                            return;
                        default:
                            step = aetylz.pkcihh(82);
                            break;
                    }
                }
            }
        }
    }
}
