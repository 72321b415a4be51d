/*
 * Second link of the void chain begun by aetyej.dvdexi. It applies the same reduce, route and hash
 * pattern to the seed. It hands seed, key and product on to aetyel.ihyxjv when route 3 is chosen
 * or when the hash text passes a length test. It has no result and no shared state, so a call only
 * decides whether the chain continues and with which seed.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyek
    {
        internal static void yxrllx(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                // Reducing first keeps the seed below the aetypt.alufbp(277) divisor before it is
                // compared with aetypt.alufbp(278) to pick route 3.
                seed %= (ulong)aetypt.alufbp(277);
                int route = 0;
                int state = aetypv.alufcr(57);
                while (route == 0)
                {
                    // State is mixed with aetypt.alufbp(1090) on each pass; two cases read the
                    // seed, one sets route 1 directly, and one only moves state on.
                    state ^= aetypt.alufbp(1090);
                    switch (state)
                    {
                        case -90:
                            state = aetyoz.njjicp(58);
                            break;
                        case -89:
                            if (seed >= (ulong)aetypt.alufbp(278))
                                route = 3;
                            else
                                state = -11;
                            break;
                        case -88:
                            if (seed % (ulong)aetypt.alufbp(279) >= (ulong)aetypt.alufbp(49))
                                route = 2;
                            else
                                state = -12;
                            break;
                        case -87:
                            route = 1;
                            break;
                        default:
                            state = aetypv.alufcr(57);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyel.ihyxjv(seed, key, product);
                    return;
                }
                // The XOR comes after the route 3 exit, so only routes 1 and 2 reach the hash
                // stage, and only route 1 sees the changed seed.
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(280);
                ulong remainder = seed % (ulong)aetypt.alufbp(281);
                int step = aetypt.alufbp(17);
                while (true)
                {
                    step ^= aetypt.alufbp(1044);
                    switch (step)
                    {
                        case 83:
                            step = 1;
                            break;
                        case 84:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25789)).Count() >= aetypt.alufbp(6))
                            {
                                aetyel.ihyxjv(seed, key, product);
                                return;
                            }
                            step = 4;
                            break;
                        case 85:
                            // hash comes from the remainder's text in the aetyps.alufbm(25764)
                            // format; until this case runs, hash is 0, whose text is the single
                            // char "0".
                            hash = remainder.ToString(aetyps.alufbm(25764)).GetHashCode();
                            step = aetypt.alufbp(4);
                            break;
                        case 86:
                            return;
                        default:
                            step = aetypt.alufbp(17);
                            break;
                    }
                }
            }
        }
    }
}
