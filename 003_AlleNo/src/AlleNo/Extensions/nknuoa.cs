/*
 * Reduces a seed and steps through two switch loops keyed by XOR with table values, returning
 * either the result of nknuob.xfntch or its own comparison. The first loop chooses between
 * forwarding immediately, stopping, or stopping with a flag that XORs the seed. The second loop
 * formats the seed into result, hashes the remainder's text and may forward after a length test.
 * text and context are passed on unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuoa {
        internal static bool bynakb(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // After this modulo, the seed is smaller than the table entry, which bounds the tests
            // and remainder below.
            seed %= (ulong)nknuvs.gpkltw(661);
            int state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // The loop runs until ready is set; a state value that no case handles returns to
                // the start value through default.
                state ^= nknuvs.gpkltw(35);
                switch (state) {
                    case -115:
                        state = -7;
                        break;
                    case -114:
                        // A seed at or above this bound goes straight to xfntch, whose output and
                        // return value come back unchanged.
                        if (seed >= (ulong)nknuvs.gpkltw(662)) {
                            return nknuob.xfntch(seed, text, context, out result);
                        }
                        state = -5;
                        break;
                    case -113:
                        if (seed % (ulong)nknuvs.gpkltw(663) >= (ulong)nknuvs.gpkltw(46)) {
                            ready = true;
                            break;
                        }
                        state = nknusm.axaslw(78);
                        break;
                    case -112:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(71);
                        break;
                }
            }
            // The flag is set only in the scramble case, so the XOR here is skipped when the
            // remainder test ended the loop.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(664);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(665);
            int step = nknuux.vxoyrw(88);
            while (true) {
                step ^= nknuvs.gpkltw(835);
                switch (step) {
                    case -121:
                        result = string.Format(nknuvr.gpkltt(5817), seed);
                        step = -4;
                        break;
                    case -120:
                        step = -2;
                        break;
                    case -119:
                        hash = remainder.ToString(nknuvr.gpkltt(5806)).GetHashCode();
                        step = -3;
                        break;
                    case -118:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -6;
                        break;
                    case -117:
                        // For example a hash of 123456 gives six digits plus the suffix's
                        // characters, while -1 gives two, so large or negative hashes reach the
                        // bound more easily.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(5804)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuob.xfntch(seed, text, context, out result);
                        }
                        step = nknuux.vxoyrw(89);
                        break;
                    case -116:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuux.vxoyrw(88);
                        break;
                }
            }
        }
    }
}
