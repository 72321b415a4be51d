/*
 * A stage that can forward seed, key and product to LicenseCheckStage7 or end the chain. It
 * reduces the seed, runs a first switch loop stepping by XOR until it forwards or settles,
 * optionally XORs the seed, and then runs a second loop. That loop formats message, hashes the
 * remainder and either forwards or returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage6 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // Every later comparison, including the forward test, uses this reduced seed.
            seed = seed % (ulong)tarhnv.ewqdju(82);
            int state = tarhnv.ewqdju(28);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // Both loops in this method use the same XOR value. Each still has its own start
                // value and default reset.
                state ^= tarhnv.ewqdju(1093);
                switch (state) {
                    case 86:
                        if (seed % (ulong)(long)tarhnv.ewqdju(84) >= (ulong)tarhnv.ewqdju(4)) {
                            settled = true;
                            break;
                        }
                        state = tarhnv.ewqdju(25);
                        continue;
                    case 87: state = 4;
                        continue;
                    case 88: if (seed >= (ulong)tarhnv.ewqdju(83)) return LicenseCheckStage7.Check(seed, key, product, out message);
                        state = 5;
                        continue;
                    case 89: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(28);
                        continue;
                }
            }
            // The scramble XOR changes seed before it is formatted into message or forwarded from
            // the second loop.
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(85);
            var remainder = seed % (ulong)tarhnv.ewqdju(86);
            int step = tarhnv.ewqdju(8);
            while (true) {
                step ^= tarhnv.ewqdju(1093);
                switch (step) {
                    case 84:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(21927)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage7.Check(seed, key, product, out message);
                        }
                        step = 6;
                        continue;
                    case 85:
                        // The format string comes from tarhnu.ewqdjr and receives the current seed
                        // as its single argument.
                        message = string.Format(tarhnu.ewqdjr(21920), seed);
                        step = 11;
                        continue;
                    case 86:
                        hash = remainder.ToString(tarhnu.ewqdjr(21951)).GetHashCode();
                        step = 7;
                        continue;
                    case 87: step = 4;
                        continue;
                    case 88:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = 10;
                        continue;
                    case 89: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(8);
                        continue;
                }
            }
        }
    }
}
