/*
 * Shrinks a seed by a table modulus and, through two XOR-driven switch loops, either returns the
 * answer of nknunx.gabicg or returns its own answer after setting result to a formatted form of
 * the seed. The loops share seed, hash and result, and the first may XOR the seed before the
 * second takes its remainder. text and context are handed on unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknunw {
        internal static bool ukveyn(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            // result is cleared before any branch, so only an early forward or the format case
            // gives it a value.
            result = null;
            seed %= (ulong)nknuvs.gpkltw(642);
            int state = nknuvs.gpkltw(4);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                state ^= nknuvs.gpkltw(1011);
                switch (state) {
                    case 123:
                        // A remainder at or above the threshold ends the loop with the seed left
                        // as it is and no scramble.
                        if (seed % (ulong)nknuvs.gpkltw(644) >= (ulong)nknuvs.gpkltw(6)) {
                            ready = true;
                            break;
                        }
                        state = 5;
                        break;
                    case 124:
                        state = 7;
                        break;
                    case 125:
                        // Forwarding here returns before the scramble flag or the remainder are
                        // ever used.
                        if (seed >= (ulong)nknuvs.gpkltw(643)) {
                            return nknunx.gabicg(seed, text, context, out result);
                        }
                        state = nknuvs.gpkltw(0);
                        break;
                    case 126:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(4);
                        break;
                }
            }
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(645);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(646);
            int step = nknuux.vxoyrw(86);
            while (true) {
                step ^= nknuvs.gpkltw(1094);
                switch (step) {
                    case -119:
                        step = -11;
                        break;
                    case -118:
                        result = string.Format(nknuvr.gpkltt(6543), seed);
                        step = nknuux.vxoyrw(89);
                        break;
                    case -117:
                        // The format string comes from a table lookup; only the resulting hash
                        // reaches the length check below.
                        hash = remainder.ToString(nknuvr.gpkltt(6655)).GetHashCode();
                        step = -16;
                        break;
                    case -116:
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6653)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknunx.gabicg(seed, text, context, out result);
                        }
                        step = -10;
                        break;
                    case -115:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -14;
                        break;
                    case -114:
                        // Reached through the case chain, this returns false when the table entry
                        // is zero and true otherwise.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuux.vxoyrw(86);
                        break;
                }
            }
        }
    }
}
