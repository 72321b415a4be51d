/*
 * Reduces a ulong seed and runs two state machines that may hand the whole call to nknunv.ajjcwg
 * with the same four arguments. The first loop forwards, stops, or stops and marks the seed for an
 * XOR. The second loop formats the seed into result, hashes a remainder and may forward again.
 * text and context are only passed along and never read here.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknunu {
        internal static bool tdgvmf(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            seed %= (ulong)nknuvs.gpkltw(634);
            int state = TorteNo.Properties.Resources.nntrle(98);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Each pass XORs state with one fixed table value; a value matching no case falls
                // to default, which restores the start value so the loop tries again.
                state ^= nknuvs.gpkltw(582);
                switch (state) {
                    case -120:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
                        break;
                    case -119:
                        if (seed >= (ulong)nknuvs.gpkltw(635)) {
                            // Seeds at or above the bound skip every later step, and the next
                            // method's output and return value are passed back unchanged.
                            return nknunv.ajjcwg(seed, text, context, out result);
                        }
                        state = -8;
                        break;
                    case -118:
                        if (seed % (ulong)nknuvs.gpkltw(161) >= (ulong)nknuvs.gpkltw(12)) {
                            ready = true;
                            break;
                        }
                        state = -7;
                        break;
                    case -117:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = TorteNo.Properties.Resources.nntrle(98);
                        break;
                }
            }
            // Only the scramble case sets this flag, so the remainder below depends on which case
            // ended the first loop.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(636);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(637);
            int step = nknuux.vxoyrw(85);
            while (true) {
                step ^= nknuvs.gpkltw(1020);
                switch (step) {
                    case -117:
                        step = -2;
                        break;
                    case -116:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -27;
                        break;
                    case -115:
                        hash = remainder.ToString(nknuvr.gpkltt(6244)).GetHashCode();
                        step = -5;
                        break;
                    case -114:
                        // Counts the characters of hash's decimal text plus a table suffix; a hash
                        // of -42 yields one more character than 42, so the sign alone can decide
                        // this branch.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6250)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknunv.ajjcwg(seed, text, context, out result);
                        }
                        step = -6;
                        break;
                    case -113:
                        result = string.Format(nknuvr.gpkltt(6252), seed);
                        step = -7;
                        break;
                    case -112:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuux.vxoyrw(85);
                        break;
                }
            }
        }
    }
}
