/*
 * Tenth link of the boolean chain. The seed is reduced modulo a table value and, when under a
 * threshold, may be XORed. An XOR-driven loop then either forwards the seed, key and product to
 * ffeugt.oikrgq, or returns whether ffeupq.oktnyn(0) is nonzero. When the seed is not under the
 * threshold, the method forwards to ffeugt.oikrgq without entering the loop. Apart from an
 * exception, these returns are the only ways the method ends.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugs
    {
        internal static bool pscpee(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // A zero table divisor throws DivideByZeroException at this reduction.
            seed %= (ulong) ffeupq.oktnyn(521);
            if ((decimal) seed < ffeupq.oktnyn(500))
            {
                // The remainder is compared against a table limit. When it falls below the limit,
                // the seed is XORed before reduced is derived from it, so both the formatted text
                // and the seed handed on change.
                if (seed % (ulong) ffeupq.oktnyn(522) < (ulong) ffeupq.oktnyn(17))
                {
                    seed ^= (ulong) ffeupq.oktnyn(523);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(524);
                int selector = IronXL.Options.LoadingOptions.aukgyo(83);
                int state = 2;
                // state starts at 2 and is XORed with a key every pass. Case 107 dispatches on
                // selector, case 109 restores the start values, case 110 rotates selector, and
                // case 108 redirects.
                while (true)
                {
                    state ^= ffeupq.oktnyn(36);
                    switch (state)
                    {
                        case 107:
                            switch (selector)
                            {
                                case -109:
                                    selector = -29;
                                    break;
                                case -108:
                                    // Until case -107 formats the reduced seed, text is null and
                                    // this is only the suffix string, whose length alone decides
                                    // the branch.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25844)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugt.oikrgq(seed, licenseKey, product);
                                    }
                                    selector = ffeuoa.dpyrwh(107);
                                    break;
                                case -107:
                                    text = reduced.ToString(ffeupp.oktnyk(25833));
                                    selector = -28;
                                    break;
                                case -106:
                                    // Returning here ends the chain at this link with a flag read
                                    // from the table.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 1;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(991);
                            state = ffeupq.oktnyn(17);
                            continue;
                        case 108:
                            state = ffeupq.oktnyn(0);
                            continue;
                        case 109:
                            selector = IronXL.Options.LoadingOptions.aukgyo(83);
                            state = 2;
                            continue;
                        case 110:
                            selector ^= ffeupq.oktnyn(991);
                            state = ffeupq.oktnyn(17);
                            continue;
                        default:
                            state = ffeupq.oktnyn(17);
                            continue;
                    }
                }
            }
            return ffeugt.oikrgq(seed, licenseKey, product);
        }
    }
}
