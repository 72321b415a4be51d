/*
 * Checks a seed, key and product as the first link of a bool chain that continues through aetyee,
 * aetyef and aetyeg to aetyeh. The seed is reduced, and a state loop picks route 1, 2 or 3. Route
 * 3 hands everything to aetyee.eoyvlm at once. The other routes derive a hash from the seed, and a
 * length test on that hash can forward the same way. Every constant that steers the loops comes
 * from aetypt.alufbp.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyed
    {
        internal static bool dognom(ulong seed, string key, aetynu product, out string message)
        {
            // message is an out parameter, so it starts as null; a path that returns without
            // formatting it gives the caller null.
            message = null;
            int hash = 0;
            unchecked
            {
                // The divisor is an int from aetypt.alufbp cast to ulong; a zero divisor would
                // throw DivideByZeroException.
                seed %= (ulong)aetypt.alufbp(253);
                int route = 0;
                // Each pass XORs state with aetypt.alufbp(43) before matching, so the literals set
                // inside the cases are not case labels themselves; an unmatched value falls to
                // default and restarts.
                int state = aetypt.alufbp(5);
                while (route == 0)
                {
                    state ^= aetypt.alufbp(43);
                    switch (state)
                    {
                        case 86:
                            if (seed % (ulong)aetypt.alufbp(255) >= (ulong)aetypt.alufbp(25))
                                route = 2;
                            else
                                state = 3;
                            break;
                        case 87:
                            state = 13;
                            break;
                        case 88:
                            if (seed >= (ulong)aetypt.alufbp(254))
                                route = 3;
                            else
                                state = 12;
                            break;
                        case 89:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(5);
                            break;
                    }
                }
                if (route == 3)
                    return aetyee.eoyvlm(seed, key, product, out message);
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(256);
                ulong remainder = seed % (ulong)aetypt.alufbp(257);
                int step = aetypt.alufbp(0);
                while (true)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case 92:
                            hash = remainder.ToString(aetyps.alufbm(25495)).GetHashCode();
                            step = aetypt.alufbp(1);
                            break;
                        case 93:
                            // An int's text runs from 1 char ("0") to 11 ("-2147483648"), and the
                            // suffix adds to that; hash is still 0 if this case runs before the
                            // hashing one.
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25493)).Count() >= aetypt.alufbp(6))
                                return aetyee.eoyvlm(seed, key, product, out message);
                            step = 2;
                            break;
                        case 94:
                            message = string.Format(aetyps.alufbm(25500), seed);
                            step = 60;
                            break;
                        case 95:
                            step = 3;
                            break;
                        case 96:
                            message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                            step = 61;
                            break;
                        case 97:
                            // Returns whether aetypt.alufbp(0) is nonzero, so this result does not
                            // depend on the seed.
                            return aetypt.alufbp(0) != 0;
                        default:
                            step = aetypt.alufbp(0);
                            break;
                    }
                }
            }
        }
    }
}
