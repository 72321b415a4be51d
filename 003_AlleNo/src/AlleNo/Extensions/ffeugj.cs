/*
 * One link in a boolean chain that starts at ffeugi.jaxgak and continues through ffeugk.sjunpw.
 * The seed is reduced modulo a table value, and only when the result is below a second table value
 * does the method run a two-level dispatch loop. That loop can leave only by returning. It returns
 * either the result of ffeugk.sjunpw for the possibly XORed seed, or whether ffeupq.oktnyn(0) is
 * nonzero. Above the threshold, ffeugk.sjunpw is called at once with the reduced seed.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class ffeugj
    {
        internal static bool glmdkj(ulong seed, string licenseKey, ffeunr product)
        {
            string text = null;
            // If the table divisor is zero, this throws DivideByZeroException. When the call came
            // through ffeugi.jaxgak, that exception surfaces as a LicensingException.
            seed %= (ulong) ffeupq.oktnyn(476);
            // seed is unsigned, so if this table value is zero or negative, the branch never runs
            // and control goes straight to the last line.
            if ((decimal) seed < ffeupq.oktnyn(477))
            {
                if (seed % (ulong) ffeupq.oktnyn(478) < (ulong) ffeupq.oktnyn(31))
                {
                    seed ^= (ulong) ffeupq.oktnyn(479);
                }
                ulong reduced = seed % (ulong) ffeupq.oktnyn(480);
                int selector = IronXL.Options.LoadingOptions.aukgyo(83);
                int state = 22;
                // The outer switch has no break out of the loop. Case 118 dispatches on selector;
                // its cases change selector, and the code after the inner switch XORs selector
                // again before the next pass.
                while (true)
                {
                    state ^= ffeupq.oktnyn(1089);
                    switch (state)
                    {
                        case 117:
                            state = ffeupq.oktnyn(500);
                            continue;
                        case 118:
                            switch (selector)
                            {
                                case -115:
                                    selector = -25;
                                    break;
                                case -114:
                                    // text is null until case -113 formats the reduced seed.
                                    // Concatenating null yields just the suffix, so the length
                                    // compared depends on whether formatting ran first.
                                    if (Enumerable.ToArray<char>(text + ffeupp.oktnyk(26007)).Count<char>() >= ffeupq.oktnyn(6))
                                    {
                                        return ffeugk.sjunpw(seed, licenseKey, product);
                                    }
                                    selector = -6;
                                    break;
                                case -113:
                                    text = reduced.ToString(ffeupp.oktnyk(25988));
                                    selector = -28;
                                    break;
                                case -112:
                                    // This path ends the chain here and returns a value taken from
                                    // the table, without consulting ffeugk.sjunpw.
                                    return ffeupq.oktnyn(0) != 0;
                                default:
                                    state = 25;
                                    continue;
                            }
                            selector ^= ffeupq.oktnyn(1087);
                            state = ffeupq.oktnyn(129);
                            continue;
                        case 119:
                            selector = IronXL.Options.LoadingOptions.aukgyo(83);
                            state = 22;
                            continue;
                        case 120:
                            selector ^= ffeupq.oktnyn(1087);
                            state = ffeupq.oktnyn(129);
                            continue;
                        default:
                            state = ffeupq.oktnyn(129);
                            continue;
                    }
                }
            }
            return ffeugk.sjunpw(seed, licenseKey, product);
        }
    }
}
