/*
 * Second link of the chain, called by epdfdt.unoltc, and built the same way with its own
 * constants. It reduces value modulo a looked-up number and may XOR it. It then either runs a
 * dispatch loop or goes straight to epdfdv.apjvqe, passing the reworked value with key and context
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdu {

        internal static bool jkvhax(ulong value, string key, epdflf context) {
            string text = "";
            // A zero divisor from vyicga(503) would throw DivideByZeroException; a negative one is
            // sign-extended by the casts.
            value %= (ulong)((long)epdfne.vyicga(503));
            if ((decimal)value < new decimal(epdfne.vyicga(504))) {
                if (value % (ulong)((long)epdfne.vyicga(505)) < (ulong)((long)epdfne.vyicga(506))) {
                    value ^= (ulong)((long)epdfne.vyicga(507));
                }
                // remainder feeds only the formatted text, built in the state that calls ToString.
                ulong remainder = value % (ulong)((long)epdfne.vyicga(508));
                int state = epdfne.vyicga(0);
                int selector = 22;
                for (;;) {
                    // The XOR is applied at the top of every pass, so after a reset the stored
                    // selector is transformed again before the switch tests it.
                    selector ^= epdfne.vyicga(1091);
                    switch (selector) {
                    case 142:
                        switch (state) {
                        case 135:
                            text = remainder.ToString(epdfnd.vyicfx(45114));
                            state = 14;
                            break;
                        case 136:
                            state = 15;
                            break;
                        case 137:
                            // Converting to an array and counting gives the combined character
                            // count; at or above vyicga(6), the chain continues early.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(45103)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdv.apjvqe(value, key, context);
                            }
                            state = epdfne.vyicga(23);
                            break;
                        case 138:
                            // This is the only return in this method that does not call
                            // epdfdv.apjvqe.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = epdfne.vyicga(18);
                            continue;
                        }
                        // Each handled state is XORed again before the next pass, so the literal
                        // just assigned is not the state tested next.
                        state ^= epdfne.vyicga(1091);
                        break;
                    case 143:
                        state = epdfne.vyicga(0);
                        selector = 22;
                        continue;
                    case 144:
                        selector = 23;
                        continue;
                    case 145:
                        state ^= epdfne.vyicga(1091);
                        break;
                    }
                    selector = epdfne.vyicga(19);
                }
            }
            return epdfdv.apjvqe(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
