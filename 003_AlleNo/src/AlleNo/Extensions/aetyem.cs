/*
 * Fourth link of the void chain, receiving seed, key and product from aetyel.ihyxjv. It bounds the
 * seed with aetypt.alufbp(287) and routes it. Route 3 and a passing length test on the remainder's
 * hash both forward to aetyen.ifqdxd. Route 1 XORs the seed with aetypt.alufbp(290) before
 * hashing. The return case stops the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyem
    {
        internal static void xaywrz(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(287);
                int route = 0;
                // Start and fallback are both aetyoz.njjicp(61), and each pass XORs in
                // aetypt.alufbp(1087), so a literal such as -7 assigned below is compared only
                // after that XOR.
                int state = aetyoz.njjicp(61);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(1087);
                    switch (state)
                    {
                        case -84:
                            if (seed >= (ulong)aetypt.alufbp(288))
                                route = 3;
                            else
                                state = -7;
                            break;
                        case -83:
                            if (seed % (ulong)aetypt.alufbp(289) >= (ulong)aetypt.alufbp(19))
                                route = 2;
                            else
                                state = aetyoz.njjicp(58);
                            break;
                        case -82:
                            state = -6;
                            break;
                        case -81:
                            route = 1;
                            break;
                        default:
                            state = aetyoz.njjicp(61);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyen.ifqdxd(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(290);
                // remainder is bounded by aetypt.alufbp(291), and as a ulong it cannot be
                // negative.
                ulong remainder = seed % (ulong)aetypt.alufbp(291);
                int step = aetyoz.njjicp(58);
                while (true)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case -89:
                            // String hash codes are randomized per process on runtimes such as
                            // .NET Core, so the forward decision below can change from run to run.
                            hash = remainder.ToString(aetyps.alufbm(25831)).GetHashCode();
                            step = aetypv.alufcr(60);
                            break;
                        case -88:
                            step = -12;
                            break;
                        case -87:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25829)).Count() >= aetypt.alufbp(6))
                            {
                                aetyen.ifqdxd(seed, key, product);
                                return;
                            }
                            step = -10;
                            break;
                        case -86:
                            // Ends this call without reaching aetyen.ifqdxd.
                            return;
                        default:
                            step = aetyoz.njjicp(58);
                            break;
                    }
                }
            }
        }
    }
}
