/*
 * Fourth link, called by epdfdv.apjvqe, which hands value, key and context to epdfdx.tglnlm. Value
 * is reduced modulo vyicga(515) and may be XORed. When it is below vyicga(36), a state loop
 * decides between forwarding early and returning epdfne.vyicga(0) != 0. Otherwise the method
 * forwards directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdw {

        internal static bool wblwrg(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(515));
            if ((decimal)value < new decimal(epdfne.vyicga(36))) {
                // Here the lower threshold is vyicga(16); when the remainder by vyicga(516) is
                // under it, value is XORed with vyicga(517).
                if (value % (ulong)((long)epdfne.vyicga(516)) < (ulong)((long)epdfne.vyicga(16))) {
                    value ^= (ulong)((long)epdfne.vyicga(517));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(518));
                int state = epdfng.vyichc(91);
                int selector = epdfjs.dcdsnn(89);
                // Only the return statements inside the cases end this loop.
                for (;;) {
                    selector ^= epdfne.vyicga(87);
                    switch (selector) {
                    case -137:
                        state = epdfng.vyichc(91);
                        selector = epdfjs.dcdsnn(89);
                        continue;
                    case -136:
                        selector = -9;
                        continue;
                    case -135:
                        switch (state) {
                        case -139:
                            // The format string comes from epdfnd.vyicfx(49054); text stays empty
                            // until this state has run.
                            text = remainder.ToString(epdfnd.vyicfx(49054));
                            state = -8;
                            break;
                        case -138:
                            state = -7;
                            break;
                        case -137:
                            // An empty text makes the count just the vyicfx(49042) string's
                            // length.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(49042)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdx.tglnlm(value, key, context);
                            }
                            state = -9;
                            break;
                        case -136:
                            // Returns true only if vyicga(0) is nonzero.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = -8;
                            continue;
                        }
                        // XORs with vyicga(87), the same constant used on selector, after every
                        // handled state.
                        state ^= epdfne.vyicga(87);
                        break;
                    case -134:
                        state ^= epdfne.vyicga(87);
                        break;
                    }
                    selector = epdeyt.vyleen(120);
                }
            }
            return epdfdx.tglnlm(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
