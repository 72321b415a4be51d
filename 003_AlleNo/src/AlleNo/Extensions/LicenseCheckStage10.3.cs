/*
 * Another stage of the license check chain. It can forward seed, key and product to
 * LicenseCheckStage11 or return its own result. After reducing the seed, a first switch loop
 * either forwards, stops, or stops with scramble set. A second loop follows, which can only end by
 * returning. Both loops step by XOR with tarhnv.ewqdju values and restart from their start state
 * on an unmatched value.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage10 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // The seed passed on to LicenseCheckStage11 is this reduced value, possibly XOR-ed
            // below, not the value this method received.
            seed = seed % (ulong)tarhnv.ewqdju(102);
            int state = tarhaz.svywcj(87);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                state ^= tarhnv.ewqdju(1088);
                switch (state) {
                    case -88:
                        // The loop ends without scramble when the seed's remainder reaches the
                        // bound. Otherwise this case stores a new state and the loop continues.
                        if (seed % (ulong)tarhnv.ewqdju(104) >= (ulong)tarhnv.ewqdju(25)) {
                            settled = true;
                            break;
                        }
                        state = tarhaz.svywcj(86);
                        continue;
                    case -87: state = -28;
                        continue;
                    case -86:
                        if (seed >= (ulong)tarhnv.ewqdju(103)) return LicenseCheckStage11.Check(seed, key, product, out message);
                        state = -27;
                        continue;
                    case -85: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhaz.svywcj(87);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(105);
            var remainder = seed % (ulong)tarhnv.ewqdju(106);
            int step = tarhaz.svywcj(86);
            while (true) {
                step ^= tarhnv.ewqdju(1093);
                switch (step) {
                    case -77: step = -32;
                        continue;
                    case -76:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = -21;
                        continue;
                    case -75:
                        hash = remainder.ToString(tarhnu.ewqdjr(24049)).GetHashCode();
                        step = -28;
                        continue;
                    case -74:
                        // message holds the seed formatted after any scramble. If a later stage is
                        // called, it overwrites message through the shared out parameter.
                        message = string.Format(tarhnu.ewqdjr(24030), seed);
                        step = -25;
                        continue;
                    case -73:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23724)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage11.Check(seed, key, product, out message);
                        }
                        step = -27;
                        continue;
                    case -72: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhaz.svywcj(86);
                        continue;
                }
            }
        }
    }
}
