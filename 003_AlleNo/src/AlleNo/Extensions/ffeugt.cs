/*
 * Eleventh link of the boolean chain; the next link is ffeugu.oiutnz. The seed is reduced modulo a
 * table value. Below a threshold, it may be XORed with a constant, and a nested loop runs that
 * returns either ffeugu.oiutnz's result or whether ffeupq.oktnyn(0) is nonzero. At or above the
 * threshold, ffeugu.oiutnz is called straight away with the reduced seed. As in every link, the
 * key and product pass along unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugt
    {
        internal static bool oikrgq(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // seed ends up below the table divisor. A zero divisor throws DivideByZeroException,
            // which the entry method rewraps as a LicensingException.
            seed %= (ulong) ffeupq.oktnyn(525);
            // Because seed is unsigned, a zero or negative threshold makes this test always false,
            // and execution goes straight to the last return.
            if ((decimal) seed < ffeupq.oktnyn(46))
            {
                if (seed % (ulong) ffeupq.oktnyn(526) < (ulong) ffeupq.oktnyn(527))
                {
                    seed ^= (ulong) ffeupq.oktnyn(528);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(529);
                int selector = ffeupq.oktnyn(6);
                int state = IronXL.Options.LoadingOptions.aukgyo(78);
                // Outer case -111 restores selector and state to their start values, case -109
                // redirects, case -108 rotates selector, and case -110 dispatches on it. The loop
                // leaves only through the returns in that dispatch.
                while (true)
                {
                    state ^= ffeupq.oktnyn(991);
                    switch (state)
                    {
                        case -111:
                            selector = ffeupq.oktnyn(6);
                            state = IronXL.Options.LoadingOptions.aukgyo(78);
                            continue;
                        case -110:
                            switch (selector)
                            {
                                case 107:
                                    // text is still null if case 108 has not run, so this string
                                    // can be the suffix alone. The branch taken depends on which
                                    // case ran first.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25606)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugu.oiutnz(seed, licenseKey, product);
                                    }
                                    selector = 1;
                                    break;
                                case 108:
                                    text = reduced.ToString(ffeupp.oktnyk(25659));
                                    selector = ffeupq.oktnyn(7);
                                    break;
                                case 109:
                                    selector = 2;
                                    break;
                                case 110:
                                    // This return stops the chain before ffeugu.oiutnz and yields
                                    // the table-derived flag.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = -31;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(38);
                            state = ffeupc.nbaebc(79);
                            continue;
                        case -109:
                            state = -29;
                            continue;
                        case -108:
                            selector ^= ffeupq.oktnyn(38);
                            state = ffeupc.nbaebc(79);
                            continue;
                        default:
                            state = ffeupc.nbaebc(79);
                            continue;
                    }
                }
            }
            return ffeugu.oiutnz(seed, licenseKey, product);
        }
    }
}
