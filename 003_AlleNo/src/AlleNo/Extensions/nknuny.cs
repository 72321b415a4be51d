/*
 * Works a reduced seed through two table-driven state machines and either defers to nknunz.dlyvuu
 * or returns a value of its own. In the first machine a seed bound can forward at once, a
 * remainder test can stop without change, and a third case stops and asks for the seed to be
 * XORed. The second machine sets result from the seed and hashes the remainder. text and context
 * are never read.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Linq;

    internal static class nknuny {
        internal static bool uxflgb(ulong seed, string text, nknutt context, out string result) {
            int hash = 0;
            result = null;
            // The modulus bounds seed, so the forward test and the later remainder both see a
            // value below this table entry.
            seed %= (ulong)nknuvs.gpkltw(651);
            int state = nknuvs.gpkltw(5);
            bool scramble = false;
            bool ready = false;
            while (!ready) {
                // State moves only by this XOR and the assignments in the cases; default resets it
                // to the start value whenever no case matches.
                state ^= nknuvs.gpkltw(1020);
                switch (state) {
                    case 119:
                        // When this bound is reached the call goes on to dlyvuu with the same
                        // arguments and its output becomes this method's output.
                        if (seed >= (ulong)nknuvs.gpkltw(652)) {
                            return nknunz.dlyvuu(seed, text, context, out result);
                        }
                        state = 13;
                        break;
                    case 120:
                        if (seed % (ulong)nknuvs.gpkltw(653) >= (ulong)nknuvs.gpkltw(8)) {
                            ready = true;
                            break;
                        }
                        state = 15;
                        break;
                    case 121:
                        state = 12;
                        break;
                    case 122:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(5);
                        break;
                }
            }
            if (scramble) {
                seed ^= (ulong)nknuvs.gpkltw(654);
            }
            // The remainder uses the seed after any scramble XOR, so the two loop exits can give
            // different hash input for the same caller seed.
            ulong remainder = seed % (ulong)nknuvs.gpkltw(655);
            int step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
            while (true) {
                step ^= nknuvs.gpkltw(702);
                switch (step) {
                    case -117:
                        hash = remainder.ToString(nknuvr.gpkltt(6422)).GetHashCode();
                        step = nknuux.vxoyrw(86);
                        break;
                    case -116:
                        result = string.Format(nknuvr.gpkltt(6420), seed);
                        step = -10;
                        break;
                    case -115:
                        step = -11;
                        break;
                    case -114:
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -24;
                        break;
                    case -113:
                        // A hash whose text plus suffix reaches the bound sends the call on; a
                        // shorter one lets the loop move to the next step.
                        if (Enumerable.Count<char>(string.Concat(hash.ToString(), nknuvr.gpkltt(6405)).ToArray()) >= nknuvs.gpkltw(6)) {
                            return nknunz.dlyvuu(seed, text, context, out result);
                        }
                        step = -12;
                        break;
                    case -112:
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = IronXL.DataValidations.DataValidationsCollection.vunuvv(66);
                        break;
                }
            }
        }
    }
}
