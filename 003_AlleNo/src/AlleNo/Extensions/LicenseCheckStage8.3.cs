/*
 * A stage of the license chain leading to LicenseCheckStage9. It reduces the seed, uses an
 * XOR-stepped switch loop to choose between forwarding and settling with or without scramble, and
 * then hashes the remainder in a second loop. That loop either forwards or returns here. Step
 * values come from helpers such as tarhnv, tarhaz and tarhmh as well as from literals.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage8 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // All later tests read this reduced seed, not the value passed in by
            // LicenseCheckStage7.
            seed = seed % (ulong)tarhnv.ewqdju(92);
            int state = tarhnv.ewqdju(524);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                state ^= tarhnv.ewqdju(499);
                switch (state) {
                    case 77:
                        // Forwarding from the first loop means no scramble and no hash, so only
                        // the reduced seed is passed on.
                        if (seed >= (ulong)tarhnv.ewqdju(93)) return LicenseCheckStage9.Check(seed, key, product, out message);
                        state = tarhnv.ewqdju(50);
                        continue;
                    case 78:
                        if (seed % (ulong)tarhnv.ewqdju(94) >= (ulong)tarhnv.ewqdju(8)) {
                            settled = true;
                            break;
                        }
                        state = 4;
                        continue;
                    case 79: state = 27;
                        continue;
                    case 80: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnv.ewqdju(524);
                        continue;
                }
            }
            // This XOR is skipped when the first loop settled through the remainder test.
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(95);
            var remainder = seed % (ulong)tarhnv.ewqdju(96);
            int step = tarhaz.svywcj(80);
            while (true) {
                step ^= tarhnv.ewqdju(525);
                switch (step) {
                    case -86:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(25210)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage9.Check(seed, key, product, out message);
                        }
                        step = -12;
                        continue;
                    case -85:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        // A next step computed by tarhmh.nonyxy is still XOR-ed with the loop's
                        // step value before the switch matches it.
                        step = tarhmh.nonyxy(78);
                        continue;
                    case -84:
                        message = string.Format(tarhnu.ewqdjr(25164), seed);
                        step = -13;
                        continue;
                    case -83:
                        step = -11;
                        continue;
                    case -82:
                        hash = remainder.ToString(tarhnu.ewqdjr(25180)).GetHashCode();
                        step = -14;
                        continue;
                    case -81: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhaz.svywcj(80);
                        continue;
                }
            }
        }
    }
}
