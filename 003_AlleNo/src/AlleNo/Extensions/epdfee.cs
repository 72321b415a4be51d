/*
 * Twelfth link, called by epdfed.ncdlxk, which passes the reworked value, key and context to
 * epdfef.umkoqz. Value is reduced modulo vyicga(556) and compared with vyicga(198). Below that
 * bound, an optional XOR and a state loop follow. The loop forwards early or returns
 * epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfee {

        internal static bool mwkllr(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(556));
            if ((decimal)value < new decimal(epdfne.vyicga(198))) {
                // The XOR triggers when the remainder by vyicga(557) is under vyicga(478).
                if (value % (ulong)((long)epdfne.vyicga(557)) < (ulong)((long)epdfne.vyicga(478))) {
                    value ^= (ulong)((long)epdfne.vyicga(558));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(559));
                int state = epdfne.vyicga(20);
                int selector = -5;
                for (;;) {
                    // The selector stored at each reset, -5, is XORed with vyicga(1103) before it
                    // is tested.
                    selector ^= epdfne.vyicga(1103);
                    switch (selector) {
                    case -140:
                        switch (state) {
                        case 133:
                            state = epdfne.vyicga(19);
                            break;
                        case 134:
                            // text takes the remainder formatted with vyicfx(48731).
                            text = remainder.ToString(epdfnd.vyicfx(48731));
                            state = 11;
                            break;
                        case 135:
                            // Joined with vyicfx(48718), at least vyicga(6) characters forward the
                            // call early.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48718)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfef.umkoqz(value, key, context);
                            }
                            state = 4;
                            break;
                        case 136:
                            // Returns epdfne.vyicga(0) != 0 instead of forwarding.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = IronXL.Converters.NamespaceDoc.xokyfq(93);
                            continue;
                        }
                        // Both the state and the selector are XORed with vyicga(1103) in this
                        // method.
                        state ^= epdfne.vyicga(1103);
                        break;
                    case -139:
                        state = epdfne.vyicga(20);
                        selector = -5;
                        continue;
                    case -138:
                        selector = -6;
                        continue;
                    case -137:
                        state ^= epdfne.vyicga(1103);
                        break;
                    }
                    selector = epdfng.vyichc(94);
                }
            }
            return epdfef.umkoqz(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
