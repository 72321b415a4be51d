/*
 * Runs one link of a void chain that ends in ffeugh.onsbhn. The seed is reduced modulo a table
 * value, and a dispatch loop may set one of two flags, passed or mix. Unless passed is set, a
 * second loop may compute a hash and may return early. Any path that gets past that block hands
 * the possibly changed seed, the key and the product to ffeugf.atrlgw. Both loops XOR their state
 * with a table value before each switch, so which case runs depends on table values that are not
 * visible here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeuge
    {
        internal static void hbhkvs(ulong seed, string licenseKey, ffeunr product)
        {
            int hash = 0;
            // If the table divisor is zero, this line throws DivideByZeroException before either
            // loop runs.
            seed %= (ulong) ffeupq.oktnyn(461);
            bool mix = false;
            bool passed = false;
            int state = IronXL.Options.LoadingOptions.aukgyo(78);
            // Each pass XORs state with a key before the switch. A case therefore stores the value
            // that will select its successor after the next XOR. Unmatched values reach default,
            // which restores the start value instead of leaving the loop.
            while (true)
            {
                state ^= ffeupq.oktnyn(991);
                switch (state)
                {
                    case -109:
                        state = ffeuoa.dpyrwh(117);
                        continue;
                    case -108:
                        if (seed >= (ulong) ffeupq.oktnyn(462))
                        {
                            // The break here leaves the switch, and the break after the switch
                            // leaves the loop. Setting passed therefore ends the dispatch and
                            // skips the whole hash block below.
                            passed = true;
                            break;
                        }
                        state = -27;
                        continue;
                    case -107:
                        if (seed % (ulong) ffeupq.oktnyn(463) >= (ulong) ffeupq.oktnyn(7))
                        {
                            break;
                        }
                        state = -26;
                        continue;
                    case -106:
                        // mix only decides whether the seed is XORed with a table constant before
                        // it is reduced and passed on.
                        mix = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.aukgyo(78);
                        continue;
                }
                break;
            }
            if (!passed)
            {
                if (mix)
                {
                    seed ^= (ulong) ffeupq.oktnyn(464);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(465);
                int step = ffeupq.oktnyn(8);
                while (true)
                {
                    step ^= ffeupq.oktnyn(1089);
                    switch (step)
                    {
                        case 107:
                            hash = reduced.ToString(ffeupp.oktnyk(26168)).GetHashCode();
                            step = ffeupq.oktnyn(6);
                            continue;
                        case 108:
                            step = 2;
                            continue;
                        case 109:
                            // hash is still 0 if this check runs before the hashing case, so the
                            // string is "0" plus the suffix: one character more than the suffix
                            // alone.
                            if (Enumerable.ToArray<char>(hash + ffeupp.oktnyk(26150)).Count<char>() >= ffeupq.oktnyn(6))
                            {
                                break;
                            }
                            step = 0;
                            continue;
                        case 110:
                            // This return ends the call without reaching ffeugf.atrlgw, so the
                            // rest of the chain does not run.
                            return;
                        default:
                            step = ffeupq.oktnyn(8);
                            continue;
                    }
                    break;
                }
            }
            ffeugf.atrlgw(seed, licenseKey, product);
        }
    }
}
