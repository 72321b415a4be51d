/*
 * Tenth link of the void chain, called from aetyer.jdengo and forwarding to aetyet.jojlrc. It
 * bounds the seed with aetypt.alufbp(316) and picks a route in a state loop keyed by
 * aetypt.alufbp(1087). It forwards at once on route 3 and XORs the seed with aetypt.alufbp(318) on
 * route 1. Otherwise it hashes the remainder and forwards if the hash text is long enough.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyes
    {
        internal static void gqyvro(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            unchecked
            {
                seed %= (ulong)aetypt.alufbp(316);
                int route = 0;
                int state = aetypt.alufbp(19);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(1087);
                    switch (state)
                    {
                        case 93:
                            // Route 2 depends on the reduced seed modulo aetypt.alufbp(62)
                            // reaching aetypt.alufbp(7); otherwise state takes the literal 52,
                            // which is mixed before matching.
                            if (seed % (ulong)aetypt.alufbp(62) >= (ulong)aetypt.alufbp(7))
                                route = 2;
                            else
                                state = 52;
                            break;
                        case 94:
                            state = 10;
                            break;
                        case 95:
                            if (seed >= (ulong)aetypt.alufbp(317))
                                route = 3;
                            else
                                state = 9;
                            break;
                        case 96:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(19);
                            break;
                    }
                }
                if (route == 3)
                {
                    aetyet.jojlrc(seed, key, product);
                    return;
                }
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(318);
                // remainder is below the aetypt.alufbp(319) divisor; a zero divisor would throw
                // DivideByZeroException.
                ulong remainder = seed % (ulong)aetypt.alufbp(319);
                int step = aetypt.alufbp(4);
                while (true)
                {
                    step ^= aetypt.alufbp(1090);
                    switch (step)
                    {
                        case 90:
                            step = aetypt.alufbp(17);
                            break;
                        case 91:
                            // hash is 0 until this case runs, so a length test reached first
                            // measures "0" plus the suffix.
                            hash = remainder.ToString(aetyps.alufbm(25990)).GetHashCode();
                            step = 1;
                            break;
                        case 92:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25988)).Count() >= aetypt.alufbp(6))
                            {
                                aetyet.jojlrc(seed, key, product);
                                return;
                            }
                            step = 0;
                            break;
                        case 93:
                            return;
                        default:
                            step = aetypt.alufbp(4);
                            break;
                    }
                }
            }
        }
    }
}
