/*
 * Continues the chained check toward LicenseCheckStage8. After reducing the seed, a first switch
 * loop advances by XOR until it forwards, settles, or settles with scramble. A second loop hashes
 * the remainder and either forwards or returns tarhnv.ewqdju(0) != 0. Key and product pass through
 * untouched, and message is written here unless a later stage writes it.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage7 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Reduction is the first change to seed, so the forward test and the remainder both
            // see values below this divisor.
            seed = seed % (ulong)tarhnv.ewqdju(87);
            int state = tarhnv.ewqdju(1);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // An unmatched XOR result sends the state back to its start value, from which the
                // sequence repeats.
                state ^= tarhnv.ewqdju(1094);
                switch (state) {
                    case 81:
                        if (seed % (ulong)(long)tarhnv.ewqdju(89) >= (ulong)tarhnv.ewqdju(28)) {
                            settled = true;
                            break;
                        }
                        state = 6;
                        continue;
                    case 82: state = 0;
                        continue;
                    case 83:
                        if (seed >= (ulong)tarhnv.ewqdju(88)) return LicenseCheckStage8.Check(seed, key, product, out message);
                        state = 3;
                        continue;
                    case 84: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(1);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(90);
            // remainder is taken after any scramble, so it depends on the path the first loop
            // took.
            var remainder = seed % (ulong)tarhnv.ewqdju(91);
            int step = tarhaz.svywcj(87);
            while (true) {
                step ^= tarhnv.ewqdju(1088);
                switch (step) {
                    case -87: step = -28;
                        continue;
                    case -86:
                        hash = remainder.ToString(tarhnu.ewqdjr(21907)).GetHashCode();
                        step = -26;
                        continue;
                    case -85:
                        // The forward only happens when the combined text reaches the bound.
                        // Otherwise the next step comes from tarhnq.vfiyhp.
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(21905)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage8.Check(seed, key, product, out message);
                        }
                        step = tarhnq.vfiyhp(51);
                        continue;
                    case -84:
                        message = string.Format(tarhnu.ewqdjr(21914), seed);
                        step = -32;
                        continue;
                    case -83:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = -29;
                        continue;
                    case -82: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhaz.svywcj(87);
                        continue;
                }
            }
        }
    }
}
