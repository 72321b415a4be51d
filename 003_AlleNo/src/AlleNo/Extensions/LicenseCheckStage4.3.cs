/*
 * Performs one step of the license check chain and may forward everything to LicenseCheckStage5.
 * The seed is reduced, then one switch loop decides whether to forward, settle, or settle with
 * scramble. A second loop builds message, hashes the remainder and decides whether to forward or
 * to return its own result. Both loops depend on the XOR sequence produced by their start and step
 * values.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage4 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            // The modulus bounds the seed by this divisor. A zero divisor throws, and
            // LicenseKeyCheck.Validate turns that into a LicensingException.
            seed = seed % (ulong)tarhnv.ewqdju(72);
            int state = tarhnq.vfiyhp(51);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                state ^= tarhnv.ewqdju(534);
                switch (state) {
                    case -76:
                        // Forwarding here passes message as out, so LicenseCheckStage5 is the
                        // stage that assigns it.
                        if (seed >= (ulong)tarhnv.ewqdju(73)) {
                            return LicenseCheckStage5.Check(seed, key, product, out message);
                        }
                        state = tarhnq.vfiyhp(56);
                        continue;
                    case -75:
                        // A remainder at or above the bound ends the loop with scramble still
                        // false, so the seed is not XOR-ed below.
                        if (seed % (ulong)tarhnv.ewqdju(74) >= (ulong)tarhnv.ewqdju(23)) {
                            settled = true;
                            break;
                        }
                        state = -30;
                        continue;
                    case -74:
                        state = -29;
                        continue;
                    case -73: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnq.vfiyhp(51);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(75);
            var remainder = seed % (ulong)tarhnv.ewqdju(76);
            int step = tarhnv.ewqdju(40);
            while (true) {
                step ^= tarhnv.ewqdju(819);
                switch (step) {
                    case 90:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = 17;
                        continue;
                    case 91:
                        message = string.Format(tarhnu.ewqdjr(23088), seed);
                        step = 20;
                        continue;
                    case 92: step = tarhnv.ewqdju(39);
                        continue;
                    case 93:
                        hash = remainder.ToString(tarhnu.ewqdjr(23055)).GetHashCode();
                        step = 16;
                        continue;
                    case 94:
                        // A long enough hash text passes control to LicenseCheckStage5. Otherwise
                        // the stored step keeps the loop running.
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23053)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage5.Check(seed, key, product, out message);
                        }
                        step = 21;
                        continue;
                    case 95: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnv.ewqdju(40);
                        continue;
                }
            }
        }
    }
}
