/*
 * Fifth link, called by epdfdw.wblwrg, which reduces value and may XOR it before passing it with
 * key and context to epdfdy.neyrbr. The loop runs only for a reduced value below vyicga(23). A
 * zero divisor would throw, and a negative one would be sign-extended to a huge divisor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdx {

        internal static bool tglnlm(ulong value, string key, epdflf context) {
            string text = "";
            value %= (ulong)((long)epdfne.vyicga(519));
            // A value at or above the bound goes straight to the final forward call.
            if ((decimal)value < new decimal(epdfne.vyicga(23))) {
                if (value % (ulong)((long)epdfne.vyicga(520)) < (ulong)((long)epdfne.vyicga(521))) {
                    // Since value itself is changed, epdfdy.neyrbr receives the XORed number.
                    value ^= (ulong)((long)epdfne.vyicga(522));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(523));
                int state = epdfne.vyicga(32);
                int selector = -14;
                for (;;) {
                    // The selector switch tests the value after this XOR, not the stored one.
                    selector ^= epdfne.vyicga(92);
                    switch (selector) {
                    case -135:
                        switch (state) {
                        case 142:
                            state = 0;
                            break;
                        case 143:
                            // Here the threshold is vyicga(6); meeting it forwards early with the
                            // current value.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(49064)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdy.neyrbr(value, key, context);
                            }
                            // The next state comes from vyicga(652) and is then XORed again below.
                            state = epdfne.vyicga(652);
                            break;
                        case 144:
                            text = remainder.ToString(epdfnd.vyicfx(48989));
                            state = 1;
                            break;
                        case 145:
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = -11;
                            continue;
                        }
                        state ^= epdfne.vyicga(92);
                        break;
                    case -134:
                        selector = -12;
                        continue;
                    case -133:
                        // Reset case: state and selector return to their initial values.
                        state = epdfne.vyicga(32);
                        selector = -14;
                        continue;
                    case -132:
                        state ^= epdfne.vyicga(92);
                        break;
                    }
                    // Ordinary passes end with a selector from
                    // IronXL.Converters.NamespaceDoc.xokyfq(95).
                    selector = IronXL.Converters.NamespaceDoc.xokyfq(95);
                }
            }
            return epdfdy.neyrbr(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
