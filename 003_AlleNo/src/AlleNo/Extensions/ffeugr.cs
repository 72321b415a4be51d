/*
 * Ninth link of the boolean chain, laid out like the others. The seed is reduced and compared
 * against a table threshold. Below it, the seed may be XORed and a nested loop runs until it
 * returns either ffeugs.pscpee's result or whether ffeupq.oktnyn(0) is nonzero. At or above the
 * threshold, ffeugs.pscpee is called at once. Only the seed changes on the way through; the key
 * and product are forwarded as given.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugr
    {
        internal static bool esokdn(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // When the divisor from the table is zero, this throws DivideByZeroException. Through
            // ffeugi.jaxgak, that is rethrown as a LicensingException.
            seed %= (ulong) ffeupq.oktnyn(515);
            // Converting to decimal lets the unsigned seed be compared against a possibly negative
            // table value. If that value is zero or negative, this branch cannot run.
            if ((decimal) seed < ffeupq.oktnyn(516))
            {
                if (seed % (ulong) ffeupq.oktnyn(517) < (ulong) ffeupq.oktnyn(518))
                {
                    seed ^= (ulong) ffeupq.oktnyn(519);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(520);
                int selector = IronXL.Options.LoadingOptions.aukgyo(69);
                int state = ffeupq.oktnyn(1);
                // Outer case 111 restores selector and state to their start values, case 112
                // redirects, case 113 rotates selector, and case 110 consults it. Each pass first
                // XORs state with a table key, and default sends unmatched values to a table
                // state.
                while (true)
                {
                    state ^= ffeupq.oktnyn(991);
                    switch (state)
                    {
                        case 110:
                            switch (selector)
                            {
                                case -109:
                                    // If case -108 has not set text, the null text makes this
                                    // string just the suffix. The formatted reduced seed is
                                    // counted only after that case has run.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(25773)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugs.pscpee(seed, licenseKey, product);
                                    }
                                    selector = -4;
                                    break;
                                case -108:
                                    text = reduced.ToString(ffeupp.oktnyk(25795));
                                    selector = ffeupc.nbaebc(97);
                                    break;
                                case -107:
                                    selector = -1;
                                    break;
                                case -106:
                                    // This return gives back the table flag and skips
                                    // ffeugs.pscpee and the later links.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 31;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(1087);
                            state = ffeupq.oktnyn(488);
                            continue;
                        case 111:
                            selector = IronXL.Options.LoadingOptions.aukgyo(69);
                            state = ffeupq.oktnyn(1);
                            continue;
                        case 112:
                            state = 0;
                            continue;
                        case 113:
                            selector ^= ffeupq.oktnyn(1087);
                            state = ffeupq.oktnyn(488);
                            continue;
                        default:
                            state = ffeupq.oktnyn(488);
                            continue;
                    }
                }
            }
            return ffeugs.pscpee(seed, licenseKey, product);
        }
    }
}
