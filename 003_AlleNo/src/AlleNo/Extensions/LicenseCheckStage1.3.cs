/*
 * Runs one stage of a chained license check. It reduces the seed, then two switch-driven loops
 * decide whether to forward seed, key and product to LicenseCheckStage2 or to return a result
 * here. Each loop XORs its state with a tarhnv.ewqdju value on every pass and falls back to its
 * start value when no case matches. Key and product are never read here; they are only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage1 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Every comparison and modulus below uses this reduced seed. A zero divisor would
            // throw DivideByZeroException, which travels back through the chain to the catch in
            // LicenseKeyCheck.Validate.
            seed = seed % (ulong)tarhnv.ewqdju(57);
            int state = tarhnv.ewqdju(1063);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // The XOR comes before the switch on every pass, so the case matched depends on
                // the start value and on whatever value the previous case stored.
                state ^= tarhnv.ewqdju(1088);
                switch (state) {
                    case 80:
                        if (seed % (ulong)(long)tarhnv.ewqdju(59) >= (ulong)tarhnv.ewqdju(8)) {
                            settled = true;
                            break;
                        }
                        state = 30;
                        continue;
                    case 81: if (seed >= (ulong)tarhnv.ewqdju(58)) return LicenseCheckStage2.Check(seed, key, product, out message);
                        state = 29;
                        continue;
                    case 82:
                        state = 31;
                        continue;
                    case 83: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(1063);
                        continue;
                }
            }
            // Only the loop exit that sets scramble leads to this XOR. Because it runs before the
            // remainder is taken, it changes remainder as well.
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(60);
            var remainder = seed % (ulong)tarhnv.ewqdju(61);
            int step = tarhnq.vfiyhp(60);
            while (true) {
                step ^= tarhnv.ewqdju(1095);
                switch (step) {
                    case -88:
                        // For hash 0 the text is "0", one character, so the count is one plus the
                        // length of the tarhnu string.
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23385)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage2.Check(seed, key, product, out message);
                        }
                        step = -3;
                        continue;
                    case -87:
                        hash = remainder.ToString(tarhnu.ewqdjr(23202)).GetHashCode();
                        step = tarhnq.vfiyhp(53);
                        continue;
                    case -86:
                        message = string.Format(tarhnu.ewqdjr(23200), seed);
                        step = -5;
                        continue;
                    case -85:
                        step = -4;
                        continue;
                    case -84:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = -6;
                        continue;
                    case -83: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnq.vfiyhp(60);
                        continue;
                }
            }
        }
    }
}
