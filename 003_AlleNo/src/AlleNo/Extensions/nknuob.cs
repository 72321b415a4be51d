/*
 * Takes a seed, bounds it by a table modulus and uses two switch loops, each advanced by XOR with
 * a fixed table key, to either forward to nknuoc.hkqosv or return its own comparison. The first
 * loop may forward, stop, or stop and flag an XOR of the seed. The second loop writes result from
 * the seed and hashes its remainder before a length test. text and context are forwarded unread.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuob {
        internal static bool xfntch(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // Every later comparison and the remainder see this reduced seed, never the caller's
            // original value.
            seed %= (ulong)nknuvs.gpkltw(666);
            int state = nknuux.vxoyrw(86);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Default resets state to the start value, so an unmatched value restarts the
                // sequence instead of ending the loop.
                state ^= nknuvs.gpkltw(1092);
                switch (state) {
                    case -116:
                        if (seed % (ulong)nknuvs.gpkltw(668) >= (ulong)nknuvs.gpkltw(4)) {
                            ready = true;
                            break;
                        }
                        state = -10;
                        break;
                    case -115:
                        state = -12;
                        break;
                    case -114:
                        // Reaching this bound returns hkqosv's result and return value straight
                        // away, so no remainder or hash is computed.
                        if (seed >= (ulong)nknuvs.gpkltw(667)) {
                            return nknuoc.hkqosv(seed, text, context, out result);
                        }
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(82);
                        break;
                    case -113:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(86);
                        break;
                }
            }
            // Only when the scramble case ended the loop is the seed XORed before the remainder is
            // taken.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(669);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(670);
            int step = nknuvs.gpkltw(6);
            while (true) {
                step ^= nknuvs.gpkltw(1093);
                switch (step) {
                    case 115:
                        // hash is still 0 if this runs before the hash step; then the counted text
                        // is 0 followed by the suffix.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(5773)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuoc.hkqosv(seed, text, context, out result);
                        }
                        step = nknuvs.gpkltw(1);
                        break;
                    case 116:
                        hash = remainder.ToString(nknuvr.gpkltt(5876)).GetHashCode();
                        step = 4;
                        break;
                    case 117:
                        step = 2;
                        break;
                    case 118:
                        result = string.Format(nknuvr.gpkltt(5882), seed);
                        step = 0;
                        break;
                    case 119:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 15;
                        break;
                    case 120:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(6);
                        break;
                }
            }
        }
    }
}
