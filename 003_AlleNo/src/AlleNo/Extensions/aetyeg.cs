/*
 * Fourth link of the bool chain and the last before aetyeh.iesmtr. It reduces the seed and chooses
 * a route in a state loop. It then either forwards at once on route 3, or hashes the remainder and
 * forwards if the hash text is long enough. Unlike the earlier links, its step values are
 * negative, starting from aetypv.alufcr(63), and one step takes its next value from
 * aetylz.pkcihh(80).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetyeg
    {
        internal static bool osnplw(ulong seed, string key, aetynu product, out string message)
        {
            message = null;
            int hash = 0;
            unchecked
            {
                // A zero from aetypt.alufbp(267) would make this modulo throw before any routing
                // happens.
                seed %= (ulong)aetypt.alufbp(267);
                int route = 0;
                int state = aetypt.alufbp(49);
                while (route == 0)
                {
                    // Two cases test the seed: one compares it with aetypt.alufbp(268) for route
                    // 3, and one applies a modulo test for route 2. The other two cases only move
                    // state or set route 1.
                    state ^= aetypt.alufbp(1087);
                    switch (state)
                    {
                        case 92:
                            if (seed % (ulong)aetypt.alufbp(269) >= (ulong)aetypt.alufbp(19))
                                route = 2;
                            else
                                state = 11;
                            break;
                        case 93:
                            state = 9;
                            break;
                        case 94:
                            if (seed >= (ulong)aetypt.alufbp(268))
                                route = 3;
                            else
                                state = 8;
                            break;
                        case 95:
                            route = 1;
                            break;
                        default:
                            state = aetypt.alufbp(49);
                            break;
                    }
                }
                if (route == 3)
                    return aetyeh.iesmtr(seed, key, product, out message);
                if (route == 1)
                    seed ^= (ulong)aetypt.alufbp(270);
                ulong remainder = seed % (ulong)aetypt.alufbp(271);
                int step = aetypv.alufcr(63);
                while (true)
                {
                    // step starts from aetypv.alufcr(63) and is XORed with aetypt.alufbp(52) on
                    // each pass. The negative labels are matched against that mixed value, and any
                    // miss restarts from aetypv.alufcr(63).
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case -88:
                            hash = remainder.ToString(aetyps.alufbm(25612)).GetHashCode();
                            step = -16;
                            break;
                        case -87:
                            message.Substring(aetypt.alufbp(0), message.Length - aetypt.alufbp(1));
                            step = -15;
                            break;
                        case -86:
                            step = -10;
                            break;
                        case -85:
                            message = string.Format(aetyps.alufbm(25610), seed);
                            step = -11;
                            break;
                        case -84:
                            if (Enumerable.ToArray(hash.ToString() + aetyps.alufbm(25657)).Count() >= aetypt.alufbp(6))
                                return aetyeh.iesmtr(seed, key, product, out message);
                            step = aetylz.pkcihh(80);
                            break;
                        case -83:
                            // Only aetypt.alufbp(0) decides this result; hash, seed and message
                            // are not consulted.
                            return aetypt.alufbp(0) != 0;
                        default:
                            step = aetypv.alufcr(63);
                            break;
                    }
                }
            }
        }
    }
}
