/*
 * A stage of the chained check that either hands its inputs to LicenseCheckStage12 or returns
 * here. The first loop settles the seed, optionally XOR-ing it. The second loop derives a hash
 * from the seed's remainder and decides between forwarding and returning. Neither key nor product
 * is examined; both go unchanged to the next call.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
    static class LicenseCheckStage11 {
        internal static bool Check(UInt64 seed, String key, tarhlw product, out String message) {
            int hash = 0;
            message = "";
            seed = seed % (ulong)tarhnv.ewqdju(107);
            int state = tarhnq.vfiyhp(60);
            bool scramble = false;
            bool settled = false;
            while (!settled) {
                // The XOR is applied before each match. For example, a state of 6 XOR-ed with 3
                // gives 5, so the switch would look for case 5 and otherwise take default.
                state ^= tarhnv.ewqdju(1089);
                switch (state) {
                    case -81:
                        if (seed % (ulong)tarhnv.ewqdju(109) >= (ulong)tarhnv.ewqdju(4)) {
                            settled = true;
                            break;
                        }
                        state = tarhnq.vfiyhp(46);
                        continue;
                    case -80: state = -1;
                        continue;
                    case -79:
                        // Returning here skips both the scramble and the second loop, so
                        // LicenseCheckStage12 receives the seed exactly as reduced above.
                        if (seed >= (ulong)tarhnv.ewqdju(108)) return LicenseCheckStage12.Check(seed, key, product, out message);
                        state = -32;
                        continue;
                    case -78: scramble = true;
                        settled = true;
                        break;
                    default:
                        state = tarhnq.vfiyhp(60);
                        continue;
                }
            }
            if (scramble) seed ^= (ulong)tarhnv.ewqdju(110);
            var remainder = seed % (ulong)tarhnv.ewqdju(111);
            int step = tarhnq.vfiyhp(54);
            while (true) {
                step ^= tarhnv.ewqdju(999);
                switch (step) {
                    case -80:
                        message = string.Format(tarhnu.ewqdjr(23757), seed);
                        step = -24;
                        continue;
                    case -79:
                        message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
                        step = -20;
                        continue;
                    case -78:
                        if (string.Concat(hash.ToString(), tarhnu.ewqdjr(23772)).ToArray().Count() >= tarhnv.ewqdju(6)) {
                            return LicenseCheckStage12.Check(seed, key, product, out message);
                        }
                        step = -23;
                        continue;
                    case -77:
                        // remainder is formatted with a tarhnu format string before hashing, so
                        // the hash depends on that format as well as on the seed.
                        hash = remainder.ToString(tarhnu.ewqdjr(23589)).GetHashCode();
                        step = -21;
                        continue;
                    case -76: step = tarhaz.svywcj(89);
                        continue;
                    case -75: return tarhnv.ewqdju(0) != 0;
                    default:
                        step = tarhnq.vfiyhp(54);
                        continue;
                }
            }
        }
    }
}
