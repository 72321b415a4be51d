/*
 * Sixth link, reached from epdfdx.tglnlm, which hands the reworked value, key and context to
 * epdfdz.lsvbyl. The value is reduced modulo vyicga(524). If it is then below vyicga(48), it may
 * be XORed, a remainder is formatted into text, and a state loop either forwards early or returns
 * epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdy {

        internal static bool neyrbr(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(524));
            if ((decimal)value < new decimal(epdfne.vyicga(48))) {
                // The XOR applies when the remainder by vyicga(525) is under vyicga(31).
                if (value % (ulong)((long)epdfne.vyicga(525)) < (ulong)((long)epdfne.vyicga(31))) {
                    value ^= (ulong)((long)epdfne.vyicga(526));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(527));
                int state = epdfne.vyicga(21);
                // The first pass XORs this with vyicga(445) before the switch tests it.
                int selector = IronXL.Converters.NamespaceDoc.xokyfq(95);
                for (;;) {
                    selector ^= epdfne.vyicga(445);
                    switch (selector) {
                    case -133:
                        state = epdfne.vyicga(21);
                        selector = IronXL.Converters.NamespaceDoc.xokyfq(95);
                        continue;
                    case -132:
                        selector = -11;
                        continue;
                    case -131:
                        switch (state) {
                        case 134:
                            // The format string from vyicfx(48977) sets how the remainder appears
                            // in text, and so its length.
                            text = remainder.ToString(epdfnd.vyicfx(48977));
                            state = 5;
                            break;
                        case 135:
                            state = 10;
                            break;
                        case 136:
                            // The count is text.Length plus the vyicfx(48966) string's length,
                            // tested against vyicga(6).
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48966)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdz.lsvbyl(value, key, context);
                            }
                            state = 4;
                            break;
                        case 137:
                            // This is the only return that skips epdfdz.lsvbyl.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = -14;
                            continue;
                        }
                        // The state is XORed with vyicga(1100) here, while the selector is XORed
                        // with vyicga(445).
                        state ^= epdfne.vyicga(1100);
                        break;
                    case -130:
                        state ^= epdfne.vyicga(1100);
                        break;
                    }
                    selector = epdfng.vyichc(92);
                }
            }
            return epdfdz.lsvbyl(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
