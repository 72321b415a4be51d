/*
 * Seventh link of the void chain, called by aetyeo.ehbgpk and calling aetyeq.oloqsd. It reduces
 * the seed and lets a four-case state loop pick route 1, 2 or 3. It forwards immediately on route
 * 3 and XORs the seed on route 1. It then hashes the remainder and forwards when the hash text
 * plus suffix has enough chars; otherwise it returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyep
    {
        internal static void axtljd(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(302);
                int route = 0;
                int state = aetypt.alufbp(19);
                while (route == 0)
                {
                    // aetypt.alufbp(51) is XORed into state on every pass; the fallback value
                    // aetypt.alufbp(49) set in case 85 is mixed the same way before matching.
                    state ^= aetypt.alufbp(51);
                    switch (state)
                    {
                        case 84:
                            if (seed % (ulong)aetypt.alufbp(62) >= (ulong)aetypt.alufbp(32))
                                route = 2;
                            else
                                state = 9;
                            break;
                        case 85:
                            if (seed >= (ulong)aetypt.alufbp(303))
                                route = 3;
                            else
                                state = aetypt.alufbp(49);
                            break;
                        case 86:
                            state = 8;
                            break;
                        case 87:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(19);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyeq.oloqsd(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(304);
                // The hash stage sees the XORed seed on route 1 and the plain reduced seed on
                // route 2.
                ulong remainder = seed % (ulong)aetypt.alufbp(305);
                int step = aetypt.alufbp(21);
                while (true)
                {
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case 85:
                            // Count over Enumerable.ToArray gives the char length: a hash of -42
                            // is 3 chars, plus the suffix from aetyps.alufbm(25942).
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25942)).Count() >= aetypt.alufbp(6))
                            {
                                aetyeq.oloqsd(seed, key, product);
                                return;
                            }
                            step = aetypt.alufbp(0);
                            break;
                        case 86:
                            hash = remainder.ToString(aetyps.alufbm(25937)).GetHashCode();
                            step = 13;
                            break;
                        case 87:
                            step = 15;
                            break;
                        case 88:
                            return;
                        default:
                            step = aetypt.alufbp(21);
                            break;
                    }
                }
            }
        }
    }
}
