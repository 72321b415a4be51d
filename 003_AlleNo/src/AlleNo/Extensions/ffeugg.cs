/*
 * Third link of the void chain, mirroring the two before it with different table indexes. The seed
 * is reduced, a flag loop may mark it as passed or mark it for XOR, and unless it passed, a hash
 * loop may end the call early. Otherwise the seed, key and product go to ffeugh.onsbhn, the final
 * link that may call ffeuls.qjbqpr. Both loops depend on the XOR key, which is applied before
 * every switch.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugg
    {
        internal static void nqippd(ulong seed, string licenseKey, ffeunr product)
        {
            int hash = 0;
            // A zero divisor throws DivideByZeroException here. Any other divisor leaves seed
            // strictly below it.
            seed %= (ulong) ffeupq.oktnyn(470);
            bool mix = false;
            bool passed = false;
            int state = ffeupq.oktnyn(4);
            // Case 117 only redirects, case 118 may set passed, case 119 breaks out when the
            // remainder is large enough, and case 120 sets mix. Values that match none of these
            // are sent back to the start by default.
            while (true)
            {
                state ^= ffeupq.oktnyn(991);
                switch (state)
                {
                    case 117:
                        state = 5;
                        continue;
                    case 118:
                        if (seed >= (ulong) ffeupq.oktnyn(471))
                        {
                            passed = true;
                            break;
                        }
                        state = 7;
                        continue;
                    case 119:
                        if (seed % (ulong) ffeupq.oktnyn(472) >= (ulong) ffeupq.oktnyn(19))
                        {
                            break;
                        }
                        state = 8;
                        continue;
                    case 120:
                        mix = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(4);
                        continue;
                }
                break;
            }
            if (!passed)
            {
                if (mix)
                {
                    // The XOR is applied before the reduction below, so reduced is computed from
                    // the altered seed.
                    seed ^= (ulong) ffeupq.oktnyn(473);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(474);
                int step = ffeupc.nbaebc(79);
                while (true)
                {
                    step ^= ffeupq.oktnyn(584);
                    switch (step)
                    {
                        case -114:
                            step = -4;
                            continue;
                        case -113:
                            // If this test runs before case -112 sets hash, hash is still 0. The
                            // string is then "0" plus the suffix, one character longer than the
                            // suffix.
                            if (Enumerable.ToArray<char>(hash + ffeupp.oktnyk(26157)).Count<char>() >= ffeupq.oktnyn(6))
                            {
                                break;
                            }
                            step = ffeuoa.dpyrwh(117);
                            continue;
                        case -112:
                            hash = reduced.ToString(ffeupp.oktnyk(26200)).GetHashCode();
                            step = -3;
                            continue;
                        case -111:
                            // This early return means ffeugh.onsbhn, and therefore the call to
                            // ffeuls.qjbqpr, does not happen for this invocation.
                            return;
                        default:
                            step = ffeupc.nbaebc(79);
                            continue;
                    }
                    break;
                }
            }
            ffeugh.onsbhn(seed, licenseKey, product);
        }
    }
}
