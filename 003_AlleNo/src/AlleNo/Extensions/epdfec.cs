/*
 * Tenth link, called by epdfeb.rbfbat, which forwards value, key and context to epdfed.ncdlxk.
 * Value is reduced modulo vyicga(544). Only when it is below vyicga(545) may it be XORed, after
 * which its remainder by vyicga(549) drives a formatted string. A loop then chooses between an
 * early forward and returning epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfec {

        internal static bool ngwdqx(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(544));
            if ((decimal)value < new decimal(epdfne.vyicga(545))) {
                // The remainder by vyicga(546) is compared with vyicga(547) to decide the XOR.
                if (value % (ulong)((long)epdfne.vyicga(546)) < (ulong)((long)epdfne.vyicga(547))) {
                    value ^= (ulong)((long)epdfne.vyicga(548));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(549));
                int state = epdfne.vyicga(5);
                int selector = -1;
                for (;;) {
                    // vyicga(1102) transforms the selector on every pass, including right after a
                    // reset.
                    selector ^= epdfne.vyicga(1102);
                    switch (selector) {
                    case -140:
                        selector = -4;
                        continue;
                    case -139:
                        state = epdfne.vyicga(5);
                        selector = -1;
                        continue;
                    case -138:
                        switch (state) {
                        case 135:
                            // The count of text plus vyicfx(48870) decides the early forward.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48870)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfed.ncdlxk(value, key, context);
                            }
                            state = 0;
                            break;
                        case 136:
                            text = remainder.ToString(epdfnd.vyicfx(48777));
                            // The next state is looked up, not a literal, and is XORed below with
                            // vyicga(775).
                            state = epdfne.vyicga(23);
                            break;
                        case 137:
                            state = 3;
                            break;
                        case 138:
                            // Returns vyicga(0) != 0, which is true only if that lookup is
                            // nonzero.
                            return epdfne.vyicga(0) != 0;
                        default:
                            // A state the switch does not list sends dispatch to selector
                            // epdeyt.vyleen(124).
                            selector = epdeyt.vyleen(124);
                            continue;
                        }
                        state ^= epdfne.vyicga(775);
                        break;
                    case -137:
                        state ^= epdfne.vyicga(775);
                        break;
                    }
                    // Ordinary passes reload the selector from epdfjs.dcdsnn(96).
                    selector = epdfjs.dcdsnn(96);
                }
            }
            return epdfed.ncdlxk(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
