/*
 * Reduces a seed and drives two switch loops by XOR with fixed table keys, ending either with the
 * answer of nknuog.htelen or with its own comparison. The first loop forwards, stops, or stops
 * with an XOR flag for the seed. The second writes result from the seed, takes a hash of the
 * formatted remainder and forwards when that hash text is long enough. text and context are never
 * read.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuof {
        internal static bool hsbnmx(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // After this modulo the seed is below the table entry for every comparison and the
            // remainder.
            seed %= (ulong)nknuvs.gpkltw(685);
            int state = nknuvs.gpkltw(41);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Values that match no case fall to default and restart from the start value, so
                // only a case setting ready ends the loop.
                state ^= nknuvs.gpkltw(35);
                switch (state) {
                    case 124:
                        state = nknuvs.gpkltw(28);
                        break;
                    case 125:
                        if (seed % (ulong)nknuvs.gpkltw(687) >= (ulong)nknuvs.gpkltw(20)) {
                            ready = true;
                            break;
                        }
                        state = 11;
                        break;
                    case 126:
                        // Seeds at or above this bound return htelen's result and return value
                        // with no further work here.
                        if (seed >= (ulong)nknuvs.gpkltw(686)) {
                            return nknuog.htelen(seed, text, context, out result);
                        }
                        state = 9;
                        break;
                    case 127:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(41);
                        break;
                }
            }
            // The XOR runs only after the scramble case; the remainder-test exit keeps the seed as
            // reduced.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(688);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(689);
            int step = nknuvs.gpkltw(7);
            while (true) {
                step ^= nknuvs.gpkltw(963);
                switch (step) {
                    case 123:
                        // For example a hash of 7 counts one digit and -7 counts two, each plus
                        // the suffix's characters, before the comparison.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6467)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuog.htelen(seed, text, context, out result);
                        }
                        step = 6;
                        break;
                    case 124:
                        result = string.Format(nknuvr.gpkltt(6474), seed);
                        step = 7;
                        break;
                    case 125:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuvs.gpkltw(593);
                        break;
                    case 126:
                        hash = remainder.ToString(nknuvr.gpkltt(5819)).GetHashCode();
                        step = 1;
                        break;
                    case 127:
                        step = 5;
                        break;
                    case 128:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(7);
                        break;
                }
            }
        }
    }
}
