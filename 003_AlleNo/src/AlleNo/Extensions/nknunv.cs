/*
 * Gives a seed two passes of table-driven switching and either forwards the call to nknunv's
 * successor nknunw.ukveyn or answers itself. The first pass decides between forwarding at once,
 * XORing the seed, or leaving it as it is. The second pass writes the formatted seed to result and
 * derives a hash from the seed's remainder. text and context go through untouched.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknunv {
        internal static bool ajjcwg(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // Every later test and the remainder are computed from this reduced seed, not from the
            // caller's value.
            seed %= (ulong)nknuvs.gpkltw(638);
            int state = nknusm.axaslw(90);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // State changes only through this XOR and the case assignments; setting ready is
                // the loop's one normal exit besides the forwarding return.
                state ^= nknuvs.gpkltw(1094);
                switch (state) {
                    case -120:
                        if (seed % (ulong)nknuvs.gpkltw(640) >= (ulong)nknuvs.gpkltw(20)) {
                            ready = true;
                            break;
                        }
                        state = nknuux.vxoyrw(86);
                        break;
                    case -119:
                        state = -11;
                        break;
                    case -118:
                        if (seed >= (ulong)nknuvs.gpkltw(639)) {
                            return nknunw.ukveyn(seed, text, context, out result);
                        }
                        state = -12;
                        break;
                    case -117:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknusm.axaslw(90);
                        break;
                }
            }
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(406);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(641);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
            while (true) {
                step ^= nknuvs.gpkltw(963);
                switch (step) {
                    case -122:
                        // hash starts at 0, so if this check runs before the hash step it measures
                        // the text 0 followed by the table suffix.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6586)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknunw.ukveyn(seed, text, context, out result);
                        }
                        step = -13;
                        break;
                    case -121:
                        // Only the hash code of the formatted remainder is kept; on .NET Core
                        // string hash codes are randomized per process, so this value can differ
                        // between runs.
                        hash = remainder.ToString(nknuvr.gpkltt(6589)).GetHashCode();
                        step = -4;
                        break;
                    case -120:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuux.vxoyrw(89);
                        break;
                    case -119:
                        result = string.Format(nknuvr.gpkltt(6563), seed);
                        step = -14;
                        break;
                    case -118:
                        step = -16;
                        break;
                    case -117:
                        // Apart from forwarding, this is the method's exit, returning whether the
                        // table entry differs from zero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                        break;
                }
            }
        }
    }
}
