/*
 * Second link of the void chain, with the same layout as ffeuge.hbhkvs. The seed is reduced by its
 * own table divisor, and a flag loop decides whether to skip the hash block or to XOR the seed. A
 * second loop then either returns early or falls through. Falling through forwards the seed, key
 * and product to ffeugg.nqippd. The values that select cases come from ffeupq.oktnyn,
 * ffeupc.nbaebc and ffeubq.cmdtyh, so the case taken is fixed by those tables, not by the inputs.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugf
    {
        internal static void atrlgw(ulong seed, string licenseKey, ffeunr product)
        {
            int hash = 0;
            // The seed arriving from ffeuge.hbhkvs is reduced again here, so it is below this
            // divisor before any comparison. A zero divisor throws DivideByZeroException.
            seed %= (ulong) ffeupq.oktnyn(466);
            bool mix = false;
            bool passed = false;
            int state = ffeupc.nbaebc(97);
            // The only ways out of this loop are the breaks in the cases that set passed or mix,
            // or the bare break after the remainder test. Every other case, and default, continues
            // with a new state.
            while (true)
            {
                state ^= ffeupq.oktnyn(1087);
                switch (state)
                {
                    case -109:
                        if (seed >= (ulong) ffeupq.oktnyn(467))
                        {
                            passed = true;
                            break;
                        }
                        state = -1;
                        continue;
                    case -108:
                        state = -2;
                        continue;
                    case -107:
                        if (seed % (ulong) ffeupq.oktnyn(468) >= (ulong) ffeupq.oktnyn(6))
                        {
                            break;
                        }
                        state = ffeupc.nbaebc(86);
                        continue;
                    case -106:
                        mix = true;
                        break;
                    default:
                        state = ffeupc.nbaebc(97);
                        continue;
                }
                break;
            }
            // When passed is false, the seed may still be XORed, and the loop below decides
            // whether ffeugg.nqippd is called at all.
            if (!passed)
            {
                if (mix)
                {
                    seed ^= (ulong) ffeupq.oktnyn(469);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(390);
                int step = ffeubq.cmdtyh(76);
                while (true)
                {
                    step ^= ffeupq.oktnyn(1087);
                    switch (step)
                    {
                        case -111:
                            // GetHashCode on a string is not guaranteed to be the same from one
                            // process run to the next. hash therefore feeds only the length test
                            // below, whose result can still vary.
                            hash = reduced.ToString(ffeupp.oktnyk(26159)).GetHashCode();
                            step = ffeupc.nbaebc(97);
                            continue;
                        case -110:
                            step = -8;
                            continue;
                        case -109:
                            // With hash at its initial 0, the concatenation is "0" followed by the
                            // suffix string. The char count is then the suffix length plus one.
                            if (Enumerable.ToArray<char>(hash + ffeupp.oktnyk(26199)).Count<char>() >= ffeupq.oktnyn(6))
                            {
                                break;
                            }
                            step = -2;
                            continue;
                        case -108:
                            // Returning here skips the call to ffeugg.nqippd, so the chain stops
                            // at this link.
                            return;
                        default:
                            step = ffeubq.cmdtyh(76);
                            continue;
                    }
                    break;
                }
            }
            ffeugg.nqippd(seed, licenseKey, product);
        }
    }
}
