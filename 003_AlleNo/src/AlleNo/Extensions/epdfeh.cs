/*
 * Reduces seed with a modulo and an optional XOR, all keyed by values from epdfne.vyicga, and then
 * forwards seed, licenseKey and product to epdfei.rwgbst. When the reduced seed is below a
 * threshold, a loop switches on route, which is re-XORed on every pass. An inner switch on step
 * then stores a formatted remainder in text, forwards to rwgbst after a length test, or returns a
 * bool from vyicga(0).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Class which validates the license
    /// </summary>
    ///
    internal static class epdfeh
    {
        /// <summary>
        /// Validates the license
        /// </summary>
        ///
        internal static bool eebero(ulong seed, string licenseKey, epdflf product)
        {
            string text = null;
            seed %= (ulong)epdfne.vyicga(568);
            // The decimal cast compares the ulong seed with the int from vyicga without a
            // signed/unsigned mismatch.
            if ((decimal)seed < epdfne.vyicga(540))
            {
                if (seed % (ulong)epdfne.vyicga(569) < (ulong)epdfne.vyicga(570))
                {
                    seed ^= (ulong)epdfne.vyicga(571);
                }
                ulong remainder = seed % (ulong)epdfne.vyicga(572);
                int step = epdfjs.dcdsnn(96);
                int route = epdfne.vyicga(652);
                while (true)
                {
                    // route is XORed before the switch, so a value stored by a case picks the
                    // label equal to that value XOR vyicga(1103).
                    route ^= epdfne.vyicga(1103);
                    switch (route)
                    {
                        case 144:
                            switch (step)
                            {
                                case -145:
                                    // string.Concat treats a null text as empty, so this length
                                    // test still works before case -144 has filled text.
                                    if (string.Concat(text, epdfnd.vyicfx(49131)).ToArray().Count() >= epdfne.vyicga(6))
                                    {
                                        return epdfei.rwgbst(seed, licenseKey, product);
                                    }
                                    // The pre-XORed step pairs with case 147: XORing by vyicga(92)
                                    // again cancels it, e.g. (-4 ^ k) ^ k leaves step at -4.
                                    step = -4 ^ epdfne.vyicga(92);
                                    route = epdfne.vyicga(37);
                                    continue;
                                case -144:
                                    text = remainder.ToString(epdfnd.vyicfx(49040));
                                    step = -31 ^ epdfne.vyicga(92);
                                    route = epdfne.vyicga(37);
                                    continue;
                                case -143:
                                    step = epdfjs.dcdsnn(102) ^ epdfne.vyicga(92);
                                    route = epdfne.vyicga(37);
                                    continue;
                                case -142:
                                    return epdfne.vyicga(0) != 0;
                            }
                            route = 29;
                            continue;
                        case 145:
                            step = epdfjs.dcdsnn(96);
                            route = epdfne.vyicga(652);
                            continue;
                        case 146:
                            route = 30;
                            continue;
                        case 147:
                            step ^= epdfne.vyicga(92);
                            route = epdfne.vyicga(37);
                            continue;
                        default:
                            route = epdfne.vyicga(37);
                            continue;
                    }
                }
            }
            // A seed at or above the threshold skips the loop and goes straight to rwgbst.
            return epdfei.rwgbst(seed, licenseKey, product);
        }
    }
}
