/*
 * Reduces a ulong value, possibly XORs it, and passes it on to epdfdu.jkvhax with key and context
 * unchanged, returning that call's result. Only a value below a looked-up bound goes through a
 * selector-and-state loop, which either forwards early or returns epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfdt {

        internal static bool unoltc(ulong value, string key, epdflf context) {
            string text = "";
            // The (long)-then-(ulong) cast sign-extends, so a negative lookup result would become
            // a huge divisor, and a zero result makes this throw DivideByZeroException.
            value %= (ulong)((long)epdfne.vyicga(498));
            if ((decimal)value < new decimal(epdfne.vyicga(482))) {
                if (value % (ulong)((long)epdfne.vyicga(499)) < (ulong)((long)epdfne.vyicga(500))) {
                    // The XOR rewrites value itself, so it changes both the remainder below and
                    // what epdfdu.jkvhax receives.
                    value ^= (ulong)((long)epdfne.vyicga(501));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(502));
                int state = epdfng.vyichc(85);
                int selector = -30;
                // Nothing breaks out of this loop; control leaves only through a return.
                for (;;) {
                    selector ^= epdfne.vyicga(1099);
                    switch (selector) {
                    case -144:
                        switch (state) {
                        case -138:
                            state = epdfjs.dcdsnn(96);
                            break;
                        case -137:
                            // The count equals text.Length plus the length of the vyicfx string;
                            // reaching vyicga(6) forwards the call early.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(45073)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfdu.jkvhax(value, key, context);
                            }
                            state = -15;
                            break;
                        case -136:
                            text = remainder.ToString(epdfnd.vyicfx(45060));
                            state = -1;
                            break;
                        case -135:
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = epdeyt.vyleen(109);
                            continue;
                        }
                        state ^= epdfne.vyicga(1102);
                        break;
                    case -143:
                        // Puts state and selector back to their starting values, so dispatch
                        // begins again from its first step.
                        state = epdfng.vyichc(85);
                        selector = -30;
                        continue;
                    case -142:
                        selector = -29;
                        continue;
                    case -141:
                        state ^= epdfne.vyicga(1102);
                        break;
                    }
                    selector = epdeyt.vyleen(111);
                }
            }
            // Also reached directly when the reduced value is not under the bound, skipping the
            // loop.
            return epdfdu.jkvhax(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
