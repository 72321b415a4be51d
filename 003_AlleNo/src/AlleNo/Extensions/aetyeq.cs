/*
 * Eighth link of the void chain, between aetyep.axtljd and aetyer.jdengo. The seed is bounded with
 * aetypt.alufbp(306) and routed by a loop keyed with aetypt.alufbp(52). It is forwarded on route
 * 3, XORed on route 1, and otherwise hashed. A length test on that hash decides between forwarding
 * and returning. The method keeps no state between calls.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyeq
    {
        internal static void oloqsd(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(306);
                int route = 0;
                int state = aetypt.alufbp(17);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(52);
                    switch (state)
                    {
                        case 90:
                            state = aetypt.alufbp(4);
                            break;
                        case 91:
                            // Route 3 is chosen when the reduced seed reaches aetypt.alufbp(307);
                            // otherwise state is set to 0, which is mixed with the key before the
                            // next match.
                            if (seed >= (ulong)aetypt.alufbp(307))
                                route = 3;
                            else
                                state = 0;
                            break;
                        case 92:
                            if (seed % (ulong)aetypt.alufbp(308) >= (ulong)aetypt.alufbp(8))
                                route = 2;
                            else
                                state = 1;
                            break;
                        case 93:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(17);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyer.jdengo(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(309);
                ulong remainder = seed % (ulong)aetypt.alufbp(310);
                // The step loop starts from aetyoz.njjicp(53) and is keyed with aetypt.alufbp(51),
                // not with the route loop's key.
                int step = aetyoz.njjicp(53);
                while (true)
                {
                    step ^= aetypt.alufbp(51);
                    switch (step)
                    {
                        case -83:
                            step = -13;
                            break;
                        case -82:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25973)).Count() >= aetypt.alufbp(6))
                            {
                                aetyer.jdengo(seed, key, product);
                                return;
                            }
                            step = -18;
                            break;
                        case -81:
                            // The hash is of the remainder's formatted text, not of key or
                            // product, so those two do not influence whether the chain continues.
                            hash = remainder.ToString(aetyps.alufbm(25980)).GetHashCode();
                            step = aetyoz.njjicp(56);
                            break;
                        case -80:
                            return;
                        default:
                            step = aetyoz.njjicp(53);
                            break;
                    }
                }
            }
        }
    }
}
