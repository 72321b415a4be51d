/*
 * Sixth link of the void chain. It narrows the seed received from aetyen.ifqdxd and picks a route.
 * It passes seed, key and product to aetyep.axtljd either at once on route 3, or after a hash of
 * the remainder passes a length check. Route 1 first XORs the seed with aetypt.alufbp(300). The
 * step loop's returning case ends the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyeo
    {
        internal static void ehbgpk(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                // A zero divisor from aetypt.alufbp(297) throws here; nothing in this method
                // catches it, so the exception reaches the caller.
                seed %= (ulong)aetypt.alufbp(297);
                int route = 0;
                int state = aetypt.alufbp(25);
                while (route == 0)
                {
                    // Route decisions read only the reduced seed: a comparison with
                    // aetypt.alufbp(298), and a remainder test that uses aetypt.alufbp(299) and
                    // aetypt.alufbp(5).
                    state ^= aetypt.alufbp(1089);
                    switch (state)
                    {
                        case 87:
                            if (seed >= (ulong)aetypt.alufbp(298))
                                route = 3;
                            else
                                state = 3;
                            break;
                        case 88:
                            if (seed % (ulong)aetypt.alufbp(299) >= (ulong)aetypt.alufbp(5))
                                route = 2;
                            else
                                state = 1;
                            break;
                        case 89:
                            state = aetypt.alufbp(5);
                            break;
                        case 90:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(25);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyep.axtljd(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(300);
                // remainder is below the aetypt.alufbp(301) divisor and is used only to build the
                // hash.
                ulong remainder = seed % (ulong)aetypt.alufbp(301);
                int step = aetyoz.njjicp(61);
                while (true)
                {
                    step ^= aetypt.alufbp(1044);
                    switch (step)
                    {
                        case -88:
                            step = -6;
                            break;
                        case -87:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25867)).Count() >= aetypt.alufbp(6))
                            {
                                aetyep.axtljd(seed, key, product);
                                return;
                            }
                            step = -7;
                            break;
                        case -86:
                            // The format string comes from aetyps.alufbm(25891); changing it
                            // changes the text that is hashed, and so which way the length test
                            // goes.
                            hash = remainder.ToString(aetyps.alufbm(25891)).GetHashCode();
                            step = -5;
                            break;
                        case -85:
                            return;
                        default:
                            step = aetyoz.njjicp(61);
                            break;
                    }
                }
            }
        }
    }
}
