/*
 * Takes a seed modulo a table value and lets two switch loops, each driven by XOR with a fixed
 * table key, decide between forwarding to nknuoa.bynakb and answering directly. The first loop may
 * forward, end as is, or end with a flag that XORs the seed. The second loop stores the formatted
 * seed in result, hashes the remainder and checks the hash text length. text and context only pass
 * through.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknunz {
        internal static bool dlyvuu(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // All branch tests below use this reduced seed.
            seed %= (ulong)nknuvs.gpkltw(656);
            int state = nknusm.axaslw(90);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // Each iteration XORs state with the same key, so every case assignment is chosen
                // to land on another case after that XOR; other values hit default and restart.
                state ^= nknuvs.gpkltw(963);
                switch (state) {
                    case -118:
                        state = TorteNo.Properties.Resources.nntrle(93);
                        break;
                    case -117:
                        if (seed % (ulong)nknuvs.gpkltw(658) >= (ulong)nknuvs.gpkltw(5)) {
                            ready = true;
                            break;
                        }
                        state = -9;
                        break;
                    case -116:
                        // At or above this bound the method returns bynakb's answer and result
                        // without running the second loop.
                        if (seed >= (ulong)nknuvs.gpkltw(657)) {
                            return nknuoa.bynakb(seed, text, context, out result);
                        }
                        state = -15;
                        break;
                    case -115:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknusm.axaslw(90);
                        break;
                }
            }
            // Only the scramble case leads here with the flag set; the seed-remainder exit keeps
            // the reduced seed unchanged.
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(659);
            }
            ulong remainder = seed % (ulong)nknuvs.gpkltw(660);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
            while (true) {
                step ^= nknuvs.gpkltw(963);
                switch (step) {
                    case -124:
                        // The remainder is turned into text with a table format string and only
                        // its hash code is kept.
                        hash = remainder.ToString(nknuvr.gpkltt(6501)).GetHashCode();
                        step = nknuux.vxoyrw(88);
                        break;
                    case -123:
                        // hash holds 0 until the hash step runs, so the order of cases decides
                        // which number this length test measures.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6507)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknuoa.bynakb(seed, text, context, out result);
                        }
                        step = -14;
                        break;
                    case -122:
                        step = -4;
                        break;
                    case -121:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -13;
                        break;
                    case -120:
                        result = string.Format(nknuvr.gpkltt(6482), seed);
                        step = -3;
                        break;
                    case -119:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(79);
                        break;
                }
            }
        }
    }
}
