/*
 * Ninth link of the void chain, taking seed, key and product from aetyeq.oloqsd and possibly
 * passing them to aetyes.gqyvro. After a modulo by aetypt.alufbp(311), a route loop chooses an
 * immediate forward, an XOR with aetypt.alufbp(314), or neither. The hash stage then forwards only
 * when a length test on the remainder's hash passes.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyer
    {
        internal static void jdengo(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(311);
                int route = 0;
                int state = aetypt.alufbp(6);
                while (route == 0)
                {
                    // The route loop's key aetypt.alufbp(38) and start value aetypt.alufbp(6) go
                    // together with the labels 91 to 94; changing either without the other breaks
                    // the match.
                    state ^= aetypt.alufbp(38);
                    switch (state)
                    {
                        case 91:
                            if (seed >= (ulong)aetypt.alufbp(312))
                                route = 3;
                            else
                                state = 4;
                            break;
                        case 92:
                            if (seed % (ulong)aetypt.alufbp(313) >= (ulong)aetypt.alufbp(32))
                                route = 2;
                            else
                                state = 6;
                            break;
                        case 93:
                            state = aetypt.alufbp(8);
                            break;
                        case 94:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(6);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyes.gqyvro(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(314);
                // The remainder is formed after the optional XOR, so routes 1 and 2 may hash
                // different values for the same input.
                ulong remainder = seed % (ulong)aetypt.alufbp(315);
                int step = aetypt.alufbp(25);
                while (true)
                {
                    step ^= aetypt.alufbp(1087);
                    switch (step)
                    {
                        case 86:
                            // hash.ToString() is at most 11 chars ("-2147483648"), so the outcome
                            // also rests on the length of the suffix from aetyps.alufbm(25955).
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25955)).Count() >= aetypt.alufbp(6))
                            {
                                aetyes.gqyvro(seed, key, product);
                                return;
                            }
                            step = 13;
                            break;
                        case 87:
                            step = 3;
                            break;
                        case 88:
                            hash = remainder.ToString(aetyps.alufbm(26008)).GetHashCode();
                            step = 2;
                            break;
                        case 89:
                            return;
                        default:
                            step = aetypt.alufbp(25);
                            break;
                    }
                }
            }
        }
    }
}
