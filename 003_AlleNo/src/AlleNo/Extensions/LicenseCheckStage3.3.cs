/*
 * A chained license stage whose exits are a forward to LicenseCheckStage4 or a direct return. The
 * seed is first reduced. A switch loop then settles whether to forward, stop, or stop after
 * flagging scramble. A second loop hashes the reduced remainder and uses the hash text's length to
 * decide whether to forward. Key and product are only passed along.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage3 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Reducing the seed first means the bound checks in the first loop compare values
            // below this divisor.
            seed = seed % (ulong)tarhnv.ewqdju(67);
            int state = tarhbi.oyvfhk(97);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // The order in which cases are written does not matter. Only the XOR result picks
                // the case, so the forward test here can run at any point in the sequence.
                state ^= tarhnv.ewqdju(819);
                switch (state) {
                    case -89:
                        if (seed >= (ulong)tarhnv.ewqdju(68)) return LicenseCheckStage4.Check(seed, key, product, out message);
                        state = tarhaz.svywcj(87);
                        continue;
                    case -88: state = -26;
                        continue;
                    case -87:
                        if (seed % (ulong)(long)tarhnv.ewqdju(69) >= (ulong)tarhnv.ewqdju(29)) {
                            settled = true;
                            break;
                        }
                        state = -28;
                        continue;
                    case -86: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhbi.oyvfhk(97);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(70);
            // The remainder is taken after the optional scramble, so the hash below differs
            // depending on which exit the first loop used.
            var remainder = seed % (ulong)tarhnv.ewqdju(71);
            int step = tarhnv.ewqdju(524);
            while (true) {
                step ^= tarhnv.ewqdju(222);
                switch (step) {
                    case 85:
                        hash = remainder.ToString(tarhnu.ewqdjr(23235)).GetHashCode();
                        step = 21;
                        continue;
                    case 86:
                        message = string.Format(tarhnu.ewqdjr(23233), seed);
                        step = 27;
                        continue;
                    case 87:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = tarhnv.ewqdju(10);
                        continue;
                    case 88: step = 20;
                        continue;
                    case 89:
                        // The count is the number of characters in the hash text plus the tarhnu
                        // string, compared against a tarhnv.ewqdju bound.
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23249)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage4.Check(seed, key, product, out message);
                        }
                        step = 26;
                        continue;
                    case 90: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(524);
                        continue;
                }
            }
        }
    }
}
