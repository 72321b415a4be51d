/*
 * Seventh link, called by epdfdy.neyrbr, which reworks value and passes it on to epdfea.xyvsip,
 * returning that call's result. A modulo by vyicga(528), a bound check against vyicga(529) and a
 * conditional XOR come first. The loop runs only below that bound, and its one non-forwarding exit
 * returns epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdz {

        internal static bool lsvbyl(ulong value, string key, epdflf context) {
            string text = "";
            // vyicga(528) must be nonzero, or this modulo throws DivideByZeroException.
            value %= (ulong)((long)epdfne.vyicga(528));
            if ((decimal)value < new decimal(epdfne.vyicga(529))) {
                if (value % (ulong)((long)epdfne.vyicga(530)) < (ulong)((long)epdfne.vyicga(29))) {
                    value ^= (ulong)((long)epdfne.vyicga(531));
                }
                // The remainder is taken after any XOR, so it reflects the changed value.
                ulong remainder = value % (ulong)((long)epdfne.vyicga(532));
                int state = epdfng.vyichc(85);
                int selector = epdfne.vyicga(652);
                for (;;) {
                    // The selector is XORed with vyicga(1100), and handled states with
                    // vyicga(1091).
                    selector ^= epdfne.vyicga(1100);
                    switch (selector) {
                    case 143:
                        switch (state) {
                        case -138:
                            state = -15;
                            break;
                        case -137:
                            text = remainder.ToString(epdfnd.vyicfx(48922));
                            state = -1;
                            break;
                        case -136:
                            // At or above vyicga(6) characters, epdfea.xyvsip gets the current
                            // value.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48926)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfea.xyvsip(value, key, context);
                            }
                            state = epdfjs.dcdsnn(96);
                            break;
                        case -135:
                            return epdfne.vyicga(0) != 0;
                        default:
                            // Default sets selector to 28 and continues, leaving state untouched.
                            selector = 28;
                            continue;
                        }
                        state ^= epdfne.vyicga(1091);
                        break;
                    case 144:
                        selector = 29;
                        continue;
                    case 145:
                        // Restarts dispatch from the initial pair.
                        state = epdfng.vyichc(85);
                        selector = epdfne.vyicga(652);
                        continue;
                    case 146:
                        state ^= epdfne.vyicga(1091);
                        break;
                    }
                    // After each handled pass, selector becomes vyicga(5) before the next XOR.
                    selector = epdfne.vyicga(5);
                }
            }
            return epdfea.xyvsip(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
