/*
 * Eighth link, called by epdfdz.lsvbyl, which forwards to epdfeb.rbfbat with key and context
 * unchanged. Value is reduced modulo vyicga(533) and checked against vyicga(50). When it is under
 * that bound, it may be XORed with vyicga(536) and formatted through a state loop. The loop ends
 * only by forwarding or by returning epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfea {

        internal static bool xyvsip(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(533));
            if ((decimal)value < new decimal(epdfne.vyicga(50))) {
                // The XOR condition compares the remainder by vyicga(534) with vyicga(535).
                if (value % (ulong)((long)epdfne.vyicga(534)) < (ulong)((long)epdfne.vyicga(535))) {
                    value ^= (ulong)((long)epdfne.vyicga(536));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(537));
                int state = epdfjs.dcdsnn(89);
                int selector = epdeyt.vyleen(120);
                for (;;) {
                    // The selector uses vyicga(1101) and the state uses vyicga(1103), so the two
                    // keys differ.
                    selector ^= epdfne.vyicga(1101);
                    switch (selector) {
                    case -134:
                        switch (state) {
                        case -137:
                            state = -5;
                            break;
                        case -136:
                            // The early forward fires when the joined string has at least
                            // vyicga(6) characters.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48902)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfeb.rbfbat(value, key, context);
                            }
                            state = -10;
                            break;
                        case -135:
                            // Until this state runs, text is empty.
                            text = remainder.ToString(epdfnd.vyicfx(48940));
                            state = -12;
                            break;
                        case -134:
                            return epdfne.vyicga(0) != 0;
                        default:
                            // An unmatched state moves to selector -16 without the state XOR.
                            selector = -16;
                            continue;
                        }
                        state ^= epdfne.vyicga(1103);
                        break;
                    case -133:
                        // The starting values come from epdfjs.dcdsnn(89) and epdeyt.vyleen(120).
                        state = epdfjs.dcdsnn(89);
                        selector = epdeyt.vyleen(120);
                        continue;
                    case -132:
                        selector = -9;
                        continue;
                    case -131:
                        state ^= epdfne.vyicga(1103);
                        break;
                    }
                    // Ends an ordinary pass with a selector from epdfng.vyichc(84).
                    selector = epdfng.vyichc(84);
                }
            }
            return epdfeb.rbfbat(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
