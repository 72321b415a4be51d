/*
 * Closes the numbered chain. Rather than calling another LicenseCheckStage, it forwards seed, key,
 * product and the out message to tarhcv.rrlmiv. Its flow matches the earlier stages: reduce the
 * seed, run a first switch loop that may forward or set scramble, then run a second loop that
 * hashes the remainder and either forwards or returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage12 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // The seed is reduced here, before any branch reads it, so both loops and the
            // forwarded call see the reduced value.
            seed = seed % (ulong)tarhnv.ewqdju(112);
            int state = tarhaz.svywcj(82);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                state ^= tarhnv.ewqdju(525);
                switch (state) {
                    case -78:
                        if (seed % (ulong)tarhnv.ewqdju(114) >= (ulong)tarhnv.ewqdju(35)) {
                            settled = true;
                            break;
                        }
                        state = -19;
                        continue;
                    case -77:
                        // This forward skips the scramble step, so tarhcv.rrlmiv receives the
                        // unscrambled reduced seed.
                        if (seed >= (ulong)tarhnv.ewqdju(113)) return tarhcv.rrlmiv(seed, key, product, out message);
                        state = -22;
                        continue;
                    case -76: state = -20;
                        continue;
                    case -75: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhaz.svywcj(82);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(115);
            // remainder is fixed here and never updated, so every hash computed in the loop below
            // comes from this same value.
            var remainder = seed % (ulong)tarhnv.ewqdju(116);
            int step = tarhnv.ewqdju(5);
            while (true) {
                step ^= tarhnv.ewqdju(499);
                switch (step) {
                    case 82:
                        // This length test reads hash as it stands. If this case runs before the
                        // one that assigns hash, hash is still 0 and its text is a single
                        // character.
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23587)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return tarhcv.rrlmiv(seed, key, product, out message);
                        }
                        step = 0;
                        continue;
                    case 83: step = 7;
                        continue;
                    case 84:
                        message = string.Format(tarhnu.ewqdjr(23596), seed);
                        step = tarhnv.ewqdju(1);
                        continue;
                    case 85:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = 3;
                        continue;
                    case 86:
                        hash = remainder.ToString(tarhnu.ewqdjr(23611)).GetHashCode();
                        step = 6;
                        continue;
                    case 87: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(5);
                        continue;
                }
            }
        }
    }
}
