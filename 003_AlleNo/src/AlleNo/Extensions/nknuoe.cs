/*
 * Bounds a seed and steers two switch loops by XOR with table keys, either forwarding to
 * nknuof.hsbnmx or returning its own comparison. The first loop can forward at once, stop, or stop
 * and mark the seed for an XOR. The second loop formats the seed into result, hashes the remainder
 * and forwards if the hash text is long enough. text and context go on unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuoe {
        internal static bool hupmxy(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // All tests below and the remainder work on this reduced seed.
            seed %= (ulong)nknuvs.gpkltw(681);
            int state = nknuvs.gpkltw(6);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // An XOR with one fixed key moves state each pass; default resets unmatched values
                // to the start and keeps the loop going.
                state ^= nknuvs.gpkltw(1020);
                switch (state) {
                    case 116:
                        state = nknuvs.gpkltw(1);
                        break;
                    case 117:
                        if (seed % (ulong)nknuvs.gpkltw(683) >= (ulong)nknuvs.gpkltw(4)) {
                            ready = true;
                            break;
                        }
                        state = 2;
                        break;
                    case 118:
                        // Reaching this bound returns hsbnmx's answer at once, before any scramble
                        // or hash work.
                        if (seed >= (ulong)nknuvs.gpkltw(682)) {
                            return nknuof.hsbnmx(seed, text, context, out result);
                        }
                        state = 0;
                        break;
                    case 119:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(6);
                        break;
                }
            }
            // Only the scramble case sets the flag, so the remainder below changes with the exit
            // path.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(595);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(684);
            int step = nknuvs.gpkltw(46);
            while (true) {
                step ^= nknuvs.gpkltw(33);
                switch (step) {
                    case 118:
                        step = 5;
                        break;
                    case 119:
                        // hash is 0 until its step runs, so the case order decides whether this
                        // counts the digits of 0 or of the real hash.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6415)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuof.hsbnmx(seed, text, context, out result);
                        }
                        step = nknuvs.gpkltw(14);
                        break;
                    case 120:
                        result = string.Format(nknuvr.gpkltt(6518), seed);
                        step = 10;
                        break;
                    case 121:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 8;
                        break;
                    case 122:
                        hash = remainder.ToString(nknuvr.gpkltt(6503)).GetHashCode();
                        step = 4;
                        break;
                    case 123:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(46);
                        break;
                }
            }
        }
    }
}
