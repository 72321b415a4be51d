/*
 * Reduces a seed by a table modulus and runs two XOR-steered switch loops that either forward to
 * nknuod.yheggj or end with this method's own return value. The first loop can forward, stop, or
 * stop with a request to XOR the seed. The second loop fills result from the seed, hashes the
 * formatted remainder and may forward after a length test. text and context are passed along
 * unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuoc {
        internal static bool hkqosv(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // Reducing here bounds the seed for the forward test, the remainder test and the
            // remainder itself.
            seed %= (ulong)nknuvs.gpkltw(671);
            int state = nknuvs.gpkltw(46);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Each pass XORs state with one table key; values outside the handled cases go to
                // default and restart from the start value.
                state ^= nknuvs.gpkltw(582);
                switch (state) {
                    case 121:
                        state = nknuvs.gpkltw(14);
                        break;
                    case 122:
                        // A remainder at or above the threshold ends the loop with the seed
                        // unchanged, unlike the scramble case.
                        if (seed % (ulong)nknuvs.gpkltw(673) >= (ulong)nknuvs.gpkltw(5)) {
                            ready = true;
                            break;
                        }
                        state = 14;
                        break;
                    case 123:
                        // Seeds at or above this bound return yheggj's answer immediately, leaving
                        // the scramble flag unused.
                        if (seed >= (ulong)nknuvs.gpkltw(672)) {
                            return nknuod.yheggj(seed, text, context, out result);
                        }
                        state = 8;
                        break;
                    case 124:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(46);
                        break;
                }
            }
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(674);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(675);
            int step = nknuvs.gpkltw(16);
            while (true) {
                step ^= nknuvs.gpkltw(1020);
                switch (step) {
                    case 123:
                        hash = remainder.ToString(nknuvr.gpkltt(5824)).GetHashCode();
                        step = 11;
                        break;
                    case 124:
                        result = string.Format(nknuvr.gpkltt(5830), seed);
                        step = nknuvs.gpkltw(41);
                        break;
                    case 125:
                        step = 8;
                        break;
                    case 126:
                        // The count includes the minus sign of a negative hash, so the branch
                        // taken can differ for hash values with equal digits.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(5687)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuod.yheggj(seed, text, context, out result);
                        }
                        step = 9;
                        break;
                    case 127:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 245;
                        break;
                    case 128:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(16);
                        break;
                }
            }
        }
    }
}
