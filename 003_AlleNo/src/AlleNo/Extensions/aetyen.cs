/*
 * Fifth link of the void chain, between aetyem.xaywrz and aetyeo.ehbgpk. A modulo by
 * aetypt.alufbp(292) bounds the seed. A route loop started from aetypt.alufbp(29) then chooses
 * whether to forward now. Otherwise the remainder of the seed is hashed, and a length test on the
 * hash text decides between forwarding and returning. key and product are not read here, only
 * passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyen
    {
        internal static void ifqdxd(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(292);
                int route = 0;
                int state = aetypt.alufbp(29);
                while (route == 0)
                {
                    // Case 96 compares the seed with aetypt.alufbp(293) for route 3, case 94
                    // applies a modulo test for route 2, and the other two cases only move state
                    // or set route 1.
                    state ^= aetypt.alufbp(1088);
                    switch (state)
                    {
                        case 94:
                            if (seed % (ulong)aetypt.alufbp(294) >= (ulong)aetypt.alufbp(49))
                                route = 2;
                            else
                                state = 50;
                            break;
                        case 95:
                            state = 12;
                            break;
                        case 96:
                            if (seed >= (ulong)aetypt.alufbp(293))
                                route = 3;
                            else
                                state = 13;
                            break;
                        case 97:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(29);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyeo.ehbgpk(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(295);
                ulong remainder = seed % (ulong)aetypt.alufbp(296);
                // The step loop starts, and restarts after a miss, from aetyoz.njjicp(72), and
                // XORs with aetypt.alufbp(1044) on each pass.
                int step = aetyoz.njjicp(72);
                while (true)
                {
                    step ^= aetypt.alufbp(1044);
                    switch (step)
                    {
                        case -82:
                            hash = remainder.ToString(aetyps.alufbm(25860)).GetHashCode();
                            step = aetypv.alufcr(54);
                            break;
                        case -81:
                            step = -3;
                            break;
                        case -80:
                            // Since hash starts at 0, reaching this test before the hashing case
                            // compares 1 plus the suffix length with aetypt.alufbp(6).
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25856)).Count() >= aetypt.alufbp(6))
                            {
                                aetyeo.ehbgpk(seed, key, product);
                                return;
                            }
                            step = -29;
                            break;
                        case -79:
                            return;
                        default:
                            step = aetyoz.njjicp(72);
                            break;
                    }
                }
            }
        }
    }
}
