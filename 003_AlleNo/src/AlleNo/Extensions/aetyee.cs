/*
 * Second link of the bool chain, called from aetyed.dognom with the same key and product. It
 * reduces the seed again and routes it through a state loop. It then either forwards to
 * aetyef.crdtgd or stays to hash the remainder of the seed. Route 3 forwards the reduced seed
 * untouched, route 1 XORs it first, and route 2 goes to the hash stage unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyee
    {
        internal static bool eoyvlm(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            int hash = 0;
            unchecked
            {
                // The seed passed in was already reduced by the previous link, and this second
                // reduction bounds it by the value from aetypt.alufbp(258).
                seed %= (ulong)aetypt.alufbp(258);
                int route = 0;
                int state = aetypt.alufbp(59);
                while (route == 0)
                {
                    // The XOR key aetypt.alufbp(1090) is applied on every pass, so an assignment
                    // such as state = 9 names a case only after that mix.
                    state ^= aetypt.alufbp(1090);
                    switch (state)
                    {
                        case 82:
                            if (seed >= (ulong)aetypt.alufbp(259))
                                route = 3;
                            else
                                state = 9;
                            break;
                        case 83:
                            state = 14;
                            break;
                        case 84:
                            if (seed % (ulong)aetypt.alufbp(260) >= (ulong)aetypt.alufbp(17))
                                route = 2;
                            else
                                state = 8;
                            break;
                        case 85:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(59);
                            break;
                    }
                }
                if (route == 3)
                    return aetyef.crdtgd(seed, key, product, out message);
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(261);
                // remainder is taken after any route 1 XOR, so the hash depends on which route was
                // chosen.
                ulong remainder = seed % (ulong)aetypt.alufbp(8);
                int step = aetypt.alufbp(8);
                while (true)
                {
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case 89:
                            message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                            step = 6;
                            break;
                        case 90:
                            message = string.Format(aetyps.alufbm(25506), seed);
                            step = 1;
                            break;
                        case 91:
                            step = 3;
                            break;
                        case 92:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25555)).Count() >= aetypt.alufbp(6))
                                return aetyef.crdtgd(seed, key, product, out message);
                            step = aetypt.alufbp(5);
                            break;
                        case 93:
                            // String hash codes are randomized per process on runtimes such as
                            // .NET Core, so the hash text and its length need not repeat between
                            // runs.
                            hash = remainder.ToString(aetyps.alufbm(25562)).GetHashCode();
                            step = 4;
                            break;
                        case 94:
                            // Returns whether aetypt.alufbp(0) is nonzero; seed, hash and message
                            // play no part in this value.
                            return aetypt.alufbp(0) != 0;
                        default:
                            step = aetypt.alufbp(8);
                            break;
                    }
                }
            }
        }
    }
}
