/*
 * Runs a seed through two switch loops steered by XOR with table values and may pass the call on
 * to nknuny.uxflgb unchanged in shape. The first loop settles whether to forward at once, to flip
 * seed bits by XOR, or to keep the seed. The second fills result from the seed, hashes the
 * remainder and tests its text length. text and context are forwarded without being read.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknunx {
        internal static bool gabicg(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // Reducing first keeps the seed below the table modulus for every comparison and the
            // remainder that follow.
            seed %= (ulong)nknuvs.gpkltw(647);
            int state = nknuvs.gpkltw(4);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // The XOR key is fixed for this loop; a state that matches no case is reset in
                // default, so the loop keeps running until a case sets ready.
                state ^= nknuvs.gpkltw(33);
                switch (state) {
                    case 116:
                        if (seed % (ulong)nknuvs.gpkltw(649) >= (ulong)nknuvs.gpkltw(8)) {
                            ready = true;
                            break;
                        }
                        state = 4;
                        break;
                    case 117:
                        // A seed at or above the bound ends this method early with the next
                        // method's result and return value.
                        if (seed >= (ulong)nknuvs.gpkltw(648)) {
                            return nknuny.uxflgb(seed, text, context, out result);
                        }
                        state = 7;
                        break;
                    case 118:
                        state = nknuvs.gpkltw(8);
                        break;
                    case 119:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(4);
                        break;
                }
            }
            if (scramble) {
                // The XOR runs only when the scramble case ended the loop; the other exit leaves
                // the seed for the remainder as it was reduced.
                seed ^= (ulong)nknuvs.gpkltw(636);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(650);
            int step = nknuvs.gpkltw(54);
            while (true) {
                step ^= nknuvs.gpkltw(1093);
                switch (step) {
                    case 117:
                        step = 2;
                        break;
                    case 118:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuvs.gpkltw(40);
                        break;
                    case 119:
                        result = string.Format(nknuvr.gpkltt(6594), seed);
                        step = 1;
                        break;
                    case 120:
                        hash = remainder.ToString(nknuvr.gpkltt(6451)).GetHashCode();
                        step = 14;
                        break;
                    case 121:
                        // The suffix length adds to the digit count, so the threshold is compared
                        // with digits, sign and suffix together.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6449)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuny.uxflgb(seed, text, context, out result);
                        }
                        step = 0;
                        break;
                    case 122:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(54);
                        break;
                }
            }
        }
    }
}
