/*
 * Fourth link of the boolean chain. The seed is reduced modulo a table value. Only when the result
 * is below a table threshold is it optionally XORed and run through a nested dispatch loop. That
 * loop leaves solely by returning, either the result of ffeugn.uuthcn or whether ffeupq.oktnyn(0)
 * is nonzero. Otherwise ffeugn.uuthcn is called at once. The key and product are carried unchanged
 * to the next link.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugm
    {
        internal static bool pnmuuc(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // seed becomes smaller than the table divisor here. A zero divisor throws
            // DivideByZeroException, which the entry method rewraps.
            seed %= (ulong) ffeupq.oktnyn(491);
            // seed is converted to decimal for this comparison, so it is compared against the
            // signed table value without overflow. If that value is zero or negative, this branch
            // never runs.
            if ((decimal) seed < ffeupq.oktnyn(36))
            {
                if (seed % (ulong) ffeupq.oktnyn(342) < (ulong) ffeupq.oktnyn(492))
                {
                    seed ^= (ulong) ffeupq.oktnyn(493);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(494);
                int selector = ffeupc.nbaebc(103);
                int state = -27;
                // Each pass XORs state with a key. Case -110 switches on selector, and the line
                // after that switch XORs selector again, so each selector case must store the
                // value that becomes its successor after that XOR.
                while (true)
                {
                    state ^= ffeupq.oktnyn(991);
                    switch (state)
                    {
                        case -110:
                            switch (selector)
                            {
                                case -114:
                                    // text stays null until case -112 formats the reduced seed.
                                    // Before then, this string is just the suffix, and the
                                    // comparison uses the suffix length.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25873)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugn.uuthcn(seed, licenseKey, product);
                                    }
                                    selector = ffeupc.nbaebc(86);
                                    break;
                                case -113:
                                    selector = -30;
                                    break;
                                case -112:
                                    text = reduced.ToString(ffeupp.oktnyk(25862));
                                    selector = -29;
                                    break;
                                case -111:
                                    // Returning here stops the chain at this link and gives back a
                                    // flag read from the table.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -28;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(885);
                            state = ffeupc.nbaebc(79);
                            continue;
                        case -109:
                            state = ffeuoa.dpyrwh(117);
                            continue;
                        case -108:
                            selector = ffeupc.nbaebc(103);
                            state = -27;
                            continue;
                        case -107:
                            selector ^= ffeupq.oktnyn(885);
                            state = ffeupc.nbaebc(79);
                            continue;
                        default:
                            state = ffeupc.nbaebc(79);
                            continue;
                    }
                }
            }
            return ffeugn.uuthcn(seed, licenseKey, product);
        }
    }
}
