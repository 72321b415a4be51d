/*
 * A stage of the chain between LicenseCheckStage8 and LicenseCheckStage10. The seed is reduced,
 * and a first XOR-stepped switch loop forwards, settles, or settles after marking scramble. A
 * second loop formats message, hashes the remainder and uses the length of the hash text to
 * forward or to return its own boolean. Key and product are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage9 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // The reduced seed is what LicenseCheckStage10 receives if this stage forwards before
            // scrambling.
            seed = seed % (ulong)tarhnv.ewqdju(97);
            int state = tarhnv.ewqdju(36);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // Both loops here use the same XOR value, so identical stored values would lead to
                // the same case labels in either switch.
                state ^= tarhnv.ewqdju(999);
                switch (state) {
                    case 86:
                        if (seed % (ulong)(long)tarhnv.ewqdju(99) >= (ulong)tarhnv.ewqdju(11)) {
                            settled = true;
                            break;
                        }
                        state = 0;
                        continue;
                    case 87:
                        if (seed >= (ulong)tarhnv.ewqdju(98)) return LicenseCheckStage10.Check(seed, key, product, out message);
                        state = tarhnv.ewqdju(33);
                        continue;
                    case 88: state = 1;
                        continue;
                    case 89: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(36);
                        continue;
                }
            }
            // Only the case that sets scramble reaches this XOR. It runs before the remainder is
            // taken.
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(100);
            var remainder = seed % (ulong)tarhnv.ewqdju(101);
            int step = tarhnv.ewqdju(5);
            while (true) {
                step ^= tarhnv.ewqdju(999);
                switch (step) {
                    case 87: step = 14;
                        continue;
                    case 88:
                        message = string.Format(tarhnu.ewqdjr(23982), seed);
                        step = 0;
                        continue;
                    case 89:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = tarhnv.ewqdju(8);
                        continue;
                    case 90:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(24038)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage10.Check(seed, key, product, out message);
                        }
                        step = 1;
                        continue;
                    case 91:
                        // The remainder is formatted before hashing. Until this case runs, hash
                        // stays 0, and its text is the single character "0".
                        hash = remainder.ToString(tarhnu.ewqdjr(24047)).GetHashCode();
                        step = 3;
                        continue;
                    case 92: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(5);
                        continue;
                }
            }
        }
    }
}
