/*
 * Second stage of the chain, reached from LicenseCheckStage1 with its reduced seed. It reduces the
 * seed again, then two XOR-stepped switch loops choose between forwarding to LicenseCheckStage3
 * and returning. The first loop can also stop with scramble set, which alters the seed before the
 * second loop hashes its remainder.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage2 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Reducing again on entry keeps this stage's comparisons within its own divisor,
            // whatever the previous stage passed in.
            seed = seed % (ulong)tarhnv.ewqdju(62);
            int state = tarhnv.ewqdju(5);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // The state is XOR-ed before the match on every pass. The default case restores
                // the start value, so the sequence begins again from there.
                state ^= tarhnv.ewqdju(999);
                switch (state) {
                    case 89:
                        if (seed % (ulong)(long)tarhnv.ewqdju(64) >= (ulong)tarhnv.ewqdju(6)) {
                            settled = true;
                            break;
                        }
                        state = tarhnv.ewqdju(8);
                        continue;
                    case 90:
                        state = 3;
                        continue;
                    // When the seed is at or above this bound, the chain moves on at once. The
                    // scramble and the hash loop below are then skipped.
                    case 91: if (seed >= (ulong)tarhnv.ewqdju(63)) return LicenseCheckStage3.Check(seed, key, product, out message);
                        state = 0;
                        continue;
                    case 92: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(5);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(65);
            var remainder = seed % (ulong)tarhnv.ewqdju(66);
            int step = tarhnv.ewqdju(27);
            while (true) {
                step ^= tarhnv.ewqdju(222);
                switch (step) {
                    case 86:
                        message = string.Format(tarhnu.ewqdjr(23189), seed);
                        step = 22;
                        continue;
                    case 87: step = 27;
                        continue;
                    case 88:
                        hash = remainder.ToString(tarhnu.ewqdjr(23269)).GetHashCode();
                        step = 21;
                        continue;
                    case 89:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23267)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage3.Check(seed, key, product, out message);
                        }
                        step = tarhnv.ewqdju(50);
                        continue;
                    case 90:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = 23;
                        continue;
                    // Reaching this case ends the whole chain here. The result is whether
                    // tarhnv.ewqdju(0) is nonzero, and message keeps whatever this stage last
                    // assigned.
                    case 91: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(27);
                        continue;
                }
            }
        }
    }
}
