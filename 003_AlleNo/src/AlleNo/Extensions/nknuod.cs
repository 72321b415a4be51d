/*
 * Takes a seed, bounds it and lets two switch loops, advanced by XOR with fixed table keys, choose
 * between forwarding to nknuoe.hupmxy and returning its own comparison. The first loop can
 * forward, stop, or stop while flagging an XOR of the seed. The second stores the formatted seed
 * in result and hashes the remainder for a length test. text and context only travel on to the
 * next call.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuod {
        internal static bool yheggj(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // The later tests use this reduced seed, so two caller seeds that share a remainder
            // behave alike here.
            seed %= (ulong)nknuvs.gpkltw(676);
            int state = nknuvs.gpkltw(1);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // State changes only through this XOR and the case assignments; an unmatched value
                // goes to default and restarts.
                state ^= nknuvs.gpkltw(1011);
                switch (state) {
                    case 120:
                        state = 3;
                        break;
                    case 121:
                        if (seed % (ulong)nknuvs.gpkltw(678) >= (ulong)nknuvs.gpkltw(7)) {
                            ready = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 122:
                        // At or above this bound the method ends with hupmxy's output and return
                        // value.
                        if (seed >= (ulong)nknuvs.gpkltw(677)) {
                            return nknuoe.hupmxy(seed, text, context, out result);
                        }
                        state = 2;
                        break;
                    case 123:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(1);
                        break;
                }
            }
            // The XOR applies only after the scramble case; the other exit keeps the reduced seed
            // for the remainder.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(679);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(680);
            int step = nknuvs.gpkltw(54);
            while (true) {
                step ^= nknuvs.gpkltw(835);
                switch (step) {
                    case 119:
                        result = string.Format(nknuvr.gpkltt(6457), seed);
                        step = 14;
                        break;
                    case 120:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 10;
                        break;
                    case 121:
                        // Only the hash code of the formatted remainder is stored; on .NET Core
                        // string hash codes vary between process runs.
                        hash = remainder.ToString(nknuvr.gpkltt(6441)).GetHashCode();
                        step = 13;
                        break;
                    case 122:
                        step = 12;
                        break;
                    case 123:
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6447)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuoe.hupmxy(seed, text, context, out result);
                        }
                        step = nknuvs.gpkltw(1);
                        break;
                    case 124:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(54);
                        break;
                }
            }
        }
    }
}
