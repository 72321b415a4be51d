/*
 * Bounds a seed by a table modulus and uses two switch loops, each moved by XOR with a fixed key,
 * to either forward to nknuoh.tilwno or return its own comparison. The first loop chooses between
 * forwarding, stopping, and stopping with an XOR flag for the seed. The second loop formats the
 * seed into result, hashes the remainder and applies a length test that may forward. text and
 * context pass on unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuog {
        internal static bool htelen(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // The reduced seed feeds every later test and the remainder, never the caller's
            // original value.
            seed %= (ulong)nknuvs.gpkltw(690);
            int state = nknuvs.gpkltw(6);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Each pass XORs state with one key; an unmatched value goes to default, which
                // restores the start value.
                state ^= nknuvs.gpkltw(1011);
                switch (state) {
                    case 118:
                        if (seed % (ulong)nknuvs.gpkltw(675) >= (ulong)nknuvs.gpkltw(6)) {
                            ready = true;
                            break;
                        }
                        state = 2;
                        break;
                    case 119:
                        state = 12;
                        break;
                    case 120:
                        // At or above this bound the method returns tilwno's answer and result at
                        // once.
                        if (seed >= (ulong)nknuvs.gpkltw(691)) {
                            return nknuoh.tilwno(seed, text, context, out result);
                        }
                        state = 13;
                        break;
                    case 121:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(6);
                        break;
                }
            }
            // Only the scramble case sets this flag, so the seed is XORed only on that exit.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(692);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(475);
            int step = TorteNo.Properties.Resources.nntrle(98);
            while (true) {
                step ^= nknuvs.gpkltw(1020);
                switch (step) {
                    case -115:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -25;
                        break;
                    case -114:
                        // Only the hash code of the formatted remainder survives; on .NET Core it
                        // can change between process runs.
                        hash = remainder.ToString(nknuvr.gpkltt(5783)).GetHashCode();
                        step = -28;
                        break;
                    case -113:
                        step = -6;
                        break;
                    case -112:
                        result = string.Format(nknuvr.gpkltt(5781), seed);
                        step = nknuux.vxoyrw(85);
                        break;
                    case -111:
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(5770)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuoh.tilwno(seed, text, context, out result);
                        }
                        step = -27;
                        break;
                    case -110:
                        // Outside forwarding, this is the exit: false when the table entry is
                        // zero, true otherwise.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = TorteNo.Properties.Resources.nntrle(98);
                        break;
                }
            }
        }
    }
}
