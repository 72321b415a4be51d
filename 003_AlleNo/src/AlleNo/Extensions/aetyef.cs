/*
 * Third link of the bool chain, called after aetyee.eoyvlm. It narrows the seed, lets a state loop
 * choose between forwarding to aetyeg.osnplw and hashing the remainder, and XORs the seed on route
 * 1. The step loop that follows formats message from the seed and hashes the remainder's formatted
 * text. It may then forward on a length test, or return a value from aetypt.alufbp(0).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyef
    {
        internal static bool crdtgd(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            int hash = 0;
            unchecked
            {
                // A ulong modulo result is below the divisor and never above the seed, so each
                // link can only shrink the seed or keep it.
                seed %= (ulong)aetypt.alufbp(262);
                int route = 0;
                int state = aetypt.alufbp(4);
                while (route == 0)
                {
                    // The case labels only make sense together with this file's XOR key
                    // aetypt.alufbp(1088) and start value aetypt.alufbp(4); changing one means
                    // changing the others to match.
                    state ^= aetypt.alufbp(1088);
                    switch (state)
                    {
                        case 84:
                            state = aetypt.alufbp(17);
                            break;
                        case 85:
                            if (seed >= (ulong)aetypt.alufbp(263))
                                route = 3;
                            else
                                state = 5;
                            break;
                        case 86:
                            if (seed % (ulong)aetypt.alufbp(264) >= (ulong)aetypt.alufbp(53))
                                route = 2;
                            else
                                state = 4;
                            break;
                        case 87:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(4);
                            break;
                    }
                }
                if (route == 3)
                    return aetyeg.osnplw(seed, key, product, out message);
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(265);
                ulong remainder = seed % (ulong)aetypt.alufbp(266);
                int step = aetypt.alufbp(7);
                while (true)
                {
                    step ^= aetypt.alufbp(1044);
                    switch (step)
                    {
                        case 85:
                            // The next link sets message to null as its first step, so text
                            // formatted here is replaced whenever the chain forwards.
                            message = string.Format(aetyps.alufbm(25585), seed);
                            step = 11;
                            break;
                        case 86:
                            hash = remainder.ToString(aetyps.alufbm(25582)).GetHashCode();
                            step = 5;
                            break;
                        case 87:
                            // hash.ToString() of -98765 is six chars; the suffix from
                            // aetyps.alufbm is appended before the count is compared with
                            // aetypt.alufbp(6).
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25628)).Count() >= aetypt.alufbp(6))
                                return aetyeg.osnplw(seed, key, product, out message);
                            step = 7;
                            break;
                        case 88:
                            step = aetypt.alufbp(49);
                            break;
                        case 89:
                            message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                            step = 8;
                            break;
                        case 90:
                            // This return ignores the seed and the hash; only aetypt.alufbp(0)
                            // decides it.
                            return aetypt.alufbp(0) != 0;
                        default:
                            step = aetypt.alufbp(7);
                            break;
                    }
                }
            }
        }
    }
}
