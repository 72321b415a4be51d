/*
 * Last link in this group, called by epdfef.umkoqz, which hands value, key and context to
 * epdfeh.eebero and returns its result. Value is reduced modulo vyicga(564). Below vyicga(52), it
 * may be XORed with vyicga(566), formatted through its remainder, and run through a loop that
 * forwards early or returns epdfne.vyicga(0) != 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfeg {

        internal static bool lqoono(ulong value, string key, epdflf context) {
            string text = "";
            // A zero divisor from vyicga(564) would throw DivideByZeroException before the loop.
            value %= (ulong)((long)epdfne.vyicga(564));
            if ((decimal)value < new decimal(epdfne.vyicga(52))) {
                // The XOR applies when the remainder by vyicga(565) is below vyicga(54).
                if (value % (ulong)((long)epdfne.vyicga(565)) < (ulong)((long)epdfne.vyicga(54))) {
                    value ^= (ulong)((long)epdfne.vyicga(566));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(567));
                int state = epdfng.vyichc(85);
                int selector = -15;
                for (;;) {
                    // The selector is XORed with vyicga(1094), and handled states with
                    // vyicga(1100).
                    selector ^= epdfne.vyicga(1094);
                    switch (selector) {
                    case -143:
                        switch (state) {
                        case -133:
                            // The early forward to epdfeh.eebero needs at least vyicga(6)
                            // characters.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(49106)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfeh.eebero(value, key, context);
                            }
                            state = IronXL.Converters.NamespaceDoc.xokyfq(83);
                            break;
                        case -132:
                            state = -15;
                            break;
                        case -131:
                            text = remainder.ToString(epdfnd.vyicfx(49095));
                            state = -10;
                            break;
                        case -130:
                            // Here the method returns a boolean rather than forwarding.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = -9;
                            continue;
                        }
                        state ^= epdfne.vyicga(1100);
                        break;
                    case -142:
                        // Resets to the starting state from epdfng.vyichc(85) and selector -15.
                        state = epdfng.vyichc(85);
                        selector = -15;
                        continue;
                    case -141:
                        selector = -10;
                        continue;
                    case -140:
                        state ^= epdfne.vyicga(1100);
                        break;
                    }
                    selector = epdfng.vyichc(92);
                }
            }
            // Also reached directly when value is at or above vyicga(52).
            return epdfeh.eebero(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
