/*
 * Third link of the boolean chain. The seed is reduced and tested against a threshold. Below the
 * threshold, it may be XORed, and a nested state and selector loop runs until it returns either
 * ffeugm.pnmuuc's result or the nonzero test on ffeupq.oktnyn(0). At or above the threshold,
 * ffeugm.pnmuuc is called directly. The key and product are never read here; they are only passed
 * on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugl
    {
        internal static bool gyvewf(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // A zero divisor throws DivideByZeroException. Through ffeugi.jaxgak, that becomes a
            // LicensingException with the exception's message.
            seed %= (ulong) ffeupq.oktnyn(486);
            if ((decimal) seed < ffeupq.oktnyn(487))
            {
                // The divisor and the limit here both come from the table. When the remainder is
                // not under the limit, the reduced seed passes on without the XOR.
                if (seed % (ulong) ffeupq.oktnyn(11) < (ulong) ffeupq.oktnyn(488))
                {
                    seed ^= (ulong) ffeupq.oktnyn(489);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(490);
                int selector = IronXL.Options.LoadingOptions.aukgyo(82);
                int state = -5;
                // state starts at -5 and is XORed with a table key on every pass. Default sends
                // unmatched values back to a table start state instead of leaving the loop, which
                // exits only through the returns inside case -114.
                while (true)
                {
                    state ^= ffeupq.oktnyn(1087);
                    switch (state)
                    {
                        case -114:
                            switch (selector)
                            {
                                case -110:
                                    selector = -32;
                                    break;
                                case -109:
                                    text = reduced.ToString(ffeupp.oktnyk(26059));
                                    selector = -26;
                                    break;
                                case -108:
                                    // If case -109 has not run yet, text is null and this
                                    // concatenation is only the suffix, so its length alone
                                    // decides the test.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(26057)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugm.pnmuuc(seed, licenseKey, product);
                                    }
                                    selector = ffeupc.nbaebc(81);
                                    break;
                                case -107:
                                    // This return skips ffeugm.pnmuuc and the links after it, and
                                    // gives the table-derived flag as the chain's result.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = ffeubq.cmdtyh(68);
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(584);
                            state = IronXL.Options.LoadingOptions.aukgyo(78);
                            continue;
                        case -113:
                            state = -27;
                            continue;
                        case -112:
                            selector = IronXL.Options.LoadingOptions.aukgyo(82);
                            state = -5;
                            continue;
                        case -111:
                            selector ^= ffeupq.oktnyn(584);
                            state = IronXL.Options.LoadingOptions.aukgyo(78);
                            continue;
                        default:
                            state = IronXL.Options.LoadingOptions.aukgyo(78);
                            continue;
                    }
                }
            }
            return ffeugm.pnmuuc(seed, licenseKey, product);
        }
    }
}
