/*
 * Eleventh link, reached from epdfec.ngwdqx, which forwards to epdfee.mwkllr and returns that
 * result. Value goes through a modulo by vyicga(550) and a bound check against vyicga(551). Below
 * the bound, it may be XORed with vyicga(554), and a dispatch loop runs with state from vyicga(6)
 * and selector 24.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfed {

        internal static bool ncdlxk(ulong value, string key, epdflf context) {
            string text = "";
            // A zero lookup throws DivideByZeroException here, and a negative one is
            // sign-extended.
            value %= (ulong)((long)epdfne.vyicga(550));
            if ((decimal)value < new decimal(epdfne.vyicga(551))) {
                if (value % (ulong)((long)epdfne.vyicga(552)) < (ulong)((long)epdfne.vyicga(553))) {
                    value ^= (ulong)((long)epdfne.vyicga(554));
                }
                // Only text uses this remainder; value itself goes forward unchanged by it.
                ulong remainder = value % (ulong)((long)epdfne.vyicga(555));
                int state = epdfne.vyicga(6);
                int selector = 24;
                for (;;) {
                    // The selector is XORed with vyicga(775), while handled states use
                    // vyicga(1101).
                    selector ^= epdfne.vyicga(775);
                    switch (selector) {
                    case 143:
                        selector = 5;
                        continue;
                    case 144:
                        state = epdfne.vyicga(6);
                        selector = 24;
                        continue;
                    case 145:
                        switch (state) {
                        case 136:
                            text = remainder.ToString(epdfnd.vyicfx(48773));
                            state = 1;
                            break;
                        case 137:
                            state = 2;
                            break;
                        case 138:
                            // The forward condition needs at least vyicga(6) characters in text
                            // plus vyicfx(48808).
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48808)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfee.mwkllr(value, key, context);
                            }
                            state = 0;
                            break;
                        case 139:
                            // The sole non-forwarding return.
                            return epdfne.vyicga(0) != 0;
                        default:
                            // The default case jumps to selector 26 and bypasses the state XOR.
                            selector = 26;
                            continue;
                        }
                        state ^= epdfne.vyicga(1101);
                        break;
                    case 146:
                        state ^= epdfne.vyicga(1101);
                        break;
                    }
                    selector = epdfne.vyicga(36);
                }
            }
            return epdfee.mwkllr(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
