/*
 * A stage in the chain between LicenseCheckStage4 and LicenseCheckStage6. It reduces the incoming
 * seed, then two switch loops driven by XOR with tarhnv.ewqdju values pick one path: forward
 * immediately, scramble the seed, or continue unchanged. A later hash-length test may also
 * forward. The seed and message are the only data this stage changes.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage5 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Later stages reduce again with their own divisors, so each stage works within its
            // own range.
            seed = seed % (ulong)tarhnv.ewqdju(77);
            int state = tarhnq.vfiyhp(60);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // Because the step value is XOR-ed in before matching, stored values such as -1 or
                // -31 are not case labels themselves.
                state ^= tarhnv.ewqdju(141);
                switch (state) {
                    case -82:
                        if (seed % (ulong)(long)tarhnv.ewqdju(79) >= (ulong)tarhnv.ewqdju(7)) {
                            settled = true;
                            break;
                        }
                        state = tarhnq.vfiyhp(56);
                        continue;
                    case -81:
                        if (seed >= (ulong)tarhnv.ewqdju(78)) return LicenseCheckStage6.Check(seed, key, product, out message);
                        state = -1;
                        continue;
                    case -80: state = -31;
                        continue;
                    case -79: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnq.vfiyhp(60);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(80);
            // remainder keeps its value for the rest of the method, and only the hash computation
            // reads it.
            var remainder = seed % (ulong)tarhnv.ewqdju(81);
            int step = tarhnv.ewqdju(5);
            while (true) {
                step ^= tarhnv.ewqdju(525);
                switch (step) {
                    case 89: step = tarhnv.ewqdju(1);
                        continue;
                    case 90:
                        // hash stays 0 until this case runs, and only this assignment changes it.
                        hash = remainder.ToString(tarhnu.ewqdjr(23146)).GetHashCode();
                        step = 4;
                        continue;
                    case 91:
                        message = string.Format(tarhnu.ewqdjr(23144), seed);
                        step = 5;
                        continue;
                    case 92:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23160)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage6.Check(seed, key, product, out message);
                        }
                        step = 3;
                        continue;
                    case 93:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = 6;
                        continue;
                    // This is the only exit other than forwarding, and it ends the chain with the
                    // boolean from tarhnv.ewqdju(0).
                    case 94: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(5);
                        continue;
                }
            }
        }
    }
}
