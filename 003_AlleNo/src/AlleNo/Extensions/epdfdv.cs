/*
 * Third link of the chain, reached from epdfdu.jkvhax. It applies a modulo step, an optional XOR
 * and a remainder to value. It then forwards to epdfdw.wblwrg or returns epdfne.vyicga(0) != 0,
 * with the choice depending on a loop whose starting state and selector come from
 * IronXL.Converters.NamespaceDoc.xokyfq and epdfjs.dcdsnn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdv {

        internal static bool apjvqe(ulong value, string key, epdflf context) {
            string text = "";
            // If vyicga(509) returned zero, this modulo would throw DivideByZeroException before
            // any other work.
            value %= (ulong)((long)epdfne.vyicga(509));
            // The decimal conversion lets the full unsigned range be compared against the int
            // bound.
            if ((decimal)value < new decimal(epdfne.vyicga(510))) {
                if (value % (ulong)((long)epdfne.vyicga(511)) < (ulong)((long)epdfne.vyicga(512))) {
                    value ^= (ulong)((long)epdfne.vyicga(513));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(514));
                int state = IronXL.Converters.NamespaceDoc.xokyfq(86);
                int selector = epdfjs.dcdsnn(89);
                for (;;) {
                    selector ^= epdfne.vyicga(445);
                    switch (selector) {
                    case -135:
                        // Restores both starting values, repeating the same lookups used before
                        // the loop.
                        state = IronXL.Converters.NamespaceDoc.xokyfq(86);
                        selector = epdfjs.dcdsnn(89);
                        continue;
                    case -134:
                        switch (state) {
                        case -143:
                            state = epdfjs.dcdsnn(102);
                            break;
                        case -142:
                            text = remainder.ToString(epdfnd.vyicfx(49093));
                            state = -3;
                            break;
                        case -141:
                            // Text plus the vyicfx(49145) string must have at least vyicga(6)
                            // characters to forward here.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(49145)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdw.wblwrg(value, key, context);
                            }
                            state = -6;
                            break;
                        case -140:
                            return epdfne.vyicga(0) != 0;
                        default:
                            // An unmatched state changes selector and skips the state XOR and the
                            // selector update at the bottom of the loop.
                            selector = -16;
                            continue;
                        }
                        state ^= epdfne.vyicga(92);
                        break;
                    case -133:
                        selector = -14;
                        continue;
                    case -132:
                        state ^= epdfne.vyicga(92);
                        break;
                    }
                    // Ordinary passes end here, so the next pass XORs this looked-up selector with
                    // vyicga(445).
                    selector = IronXL.Converters.NamespaceDoc.xokyfq(83);
                }
            }
            return epdfdw.wblwrg(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
