/*
 * Ninth link, reached from epdfea.xyvsip, which passes value on to epdfec.ngwdqx after the same
 * reduce, check and optional XOR. The bound is vyicga(539), and the loop starts from
 * epdfjs.dcdsnn(102) and selector -8. Key and context only pass through.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class epdfeb {

        internal static bool rbfbat(ulong value, string key, epdflf context) {
            string text = "";
            // Reduces value modulo vyicga(538); the result is always below that divisor when it is
            // positive.
            value %= (ulong)((long)epdfne.vyicga(538));
            if ((decimal)value < new decimal(epdfne.vyicga(539))) {
                if (value % (ulong)((long)epdfne.vyicga(540)) < (ulong)((long)epdfne.vyicga(541))) {
                    // XORing can raise value again, but the modulo before the bound check is not
                    // repeated, so the XORed number goes forward as is.
                    value ^= (ulong)((long)epdfne.vyicga(542));
                }
                ulong remainder = value % (ulong)((long)epdfne.vyicga(543));
                int state = epdfjs.dcdsnn(102);
                int selector = -8;
                for (;;) {
                    selector ^= epdfne.vyicga(92);
                    switch (selector) {
                    case -141:
                        switch (state) {
                        case -143:
                            // Formats the remainder using vyicfx(48840).
                            text = remainder.ToString(epdfnd.vyicfx(48840));
                            state = -4;
                            break;
                        case -142:
                            // Text joined with vyicfx(48842) is counted; at vyicga(6) or more,
                            // control goes to epdfec.ngwdqx.
                            if (System.Linq.Enumerable.Count<char>((IEnumerable<char>)string.Concat(text, epdfnd.vyicfx(48842)).ToArray<char>()) >= epdfne.vyicga(6)) {
                                return epdfec.ngwdqx(value, key, context);
                            }
                            state = epdfng.vyichc(91);
                            break;
                        case -141:
                            state = -3;
                            break;
                        case -140:
                            // The only exit here that returns a value rather than forwarding.
                            return epdfne.vyicga(0) != 0;
                        default:
                            selector = -6;
                            continue;
                        }
                        // Handled states are XORed with vyicga(92), the same number used on the
                        // selector.
                        state ^= epdfne.vyicga(92);
                        break;
                    case -140:
                        state = epdfjs.dcdsnn(102);
                        selector = -8;
                        continue;
                    case -139:
                        // Picks a new selector from IronXL.Converters.NamespaceDoc.xokyfq(88) and
                        // skips the update at the bottom of the loop.
                        selector = IronXL.Converters.NamespaceDoc.xokyfq(88);
                        continue;
                    case -138:
                        state ^= epdfne.vyicga(92);
                        break;
                    }
                    selector = epdeyt.vyleen(124);
                }
            }
            return epdfec.ngwdqx(value, key, context);
        }
    }
} // namespace AlleNo.Extensions
