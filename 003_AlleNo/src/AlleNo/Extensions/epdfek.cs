/*
 * Shifts seed by the current millisecond and builds a string from seed, licenseKey and
 * seed.GetHashCode(). That string sets a static flag; while the flag is true, a state machine runs
 * that can return a bool from vyicga(1). While the flag is false, the result comes from
 * epdfiw.lqvymh, given only licenseKey and product.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class epdfek
    {
        /// <summary>
        /// Static field that this method reassigns only while it is false, so once true it stays
        /// true for later calls in the process.
        /// </summary>
        internal static bool dhmdxt;
        internal static bool vwcxqg(ulong seed, string licenseKey, epdflf product)
        {
            string text = null;
            // Adds the current millisecond, 0 to 999, so one input can give different seeds across
            // calls; e.g. 5000 at millisecond 250 becomes 5250.
            seed += (ulong)DateTime.Now.Millisecond;
            // combined begins with the same digits as seed.ToString(), followed by a string
            // formatted from licenseKey and seed's hash code.
            string combined = string.Concat(seed.ToString(), string.Format(epdfnd.vyicfx(49000), licenseKey, seed.GetHashCode()));
            if (!dhmdxt)
            {
                // combined is compared with seed formatted by a vyicfx format string, and the
                // outcome is cached in dhmdxt.
                dhmdxt = combined == seed.ToString(epdfnd.vyicfx(48924));
            }
            if (dhmdxt)
            {
                int step = epdfng.vyichc(94);
                int route = 0;
                while (true)
                {
                    route ^= epdfne.vyicga(478);
                    switch (route)
                    {
                        case 141:
                            step = epdfng.vyichc(94);
                            route = 0;
                            continue;
                        case 142:
                            switch (step)
                            {
                                case -137:
                                    text = string.Format(epdfnd.vyicfx(48897), seed.GetHashCode());
                                    step = -9 ^ epdfne.vyicga(87);
                                    route = epdfne.vyicga(32);
                                    continue;
                                case -136:
                                    text.Substring(epdfne.vyicga(0), text.Length - epdfne.vyicga(1));
                                    step = -11 ^ epdfne.vyicga(87);
                                    route = epdfne.vyicga(32);
                                    continue;
                                case -135:
                                    step = epdeyt.vyleen(120) ^ epdfne.vyicga(87);
                                    route = epdfne.vyicga(32);
                                    continue;
                                case -134:
                                    // Returns a bool from vyicga(1), unlike the vyicga(0) used by
                                    // the earlier steps.
                                    return epdfne.vyicga(1) != 0;
                            }
                            route = epdfne.vyicga(38);
                            continue;
                        case 143:
                            route = 31;
                            continue;
                        case 144:
                            step ^= epdfne.vyicga(87);
                            route = epdfne.vyicga(32);
                            continue;
                        default:
                            route = epdfne.vyicga(32);
                            continue;
                    }
                }
            }
            // This path drops seed entirely; lqvymh works from licenseKey and product alone.
            return epdfiw.lqvymh(licenseKey, product);
        }
    }
}
