/*
 * Reduces value by a looked-up divisor and runs it through two switch loops keyed by XOR masks.
 * The first can forward early to xlirhc.kxmqru or change value by XOR with ynfrlj(596). The second
 * computes a remainder, a hash and a formatted string. Unless a case returns directly, value, text
 * and context are forwarded and the callee's out string becomes output.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhb
    {
        internal static bool ldfqye(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // The modulo bounds value before any state runs; a zero lookup would throw
            // DivideByZeroException.
            value %= (ulong)xliroj.ynfrlj(682);
            int state = xlirnu.flvafw(22);
            while (true)
            {
                // The mask is XORed in before the switch, so the literals -1 and -4 below are
                // states before that XOR, not labels.
                state ^= xliroj.ynfrlj(1016);
                switch (state)
                {
                    case -52:
                        // Forwarding here passes the reduced value without the XOR or the
                        // remainder stage.
                        if (value >= (ulong)xliroj.ynfrlj(683))
                            return xlirhc.kxmqru(value, text, context, out output);
                        state = -1;
                        continue;
                    case -51:
                        if (value % (ulong)xliroj.ynfrlj(684) >= (ulong)xliroj.ynfrlj(4)) break;
                        state = xlirnu.flvafw(27);
                        continue;
                    case -50:
                        state = -4;
                        continue;
                    case -49:
                        value ^= (ulong)xliroj.ynfrlj(596);
                        break;
                    default:
                        // An unmatched state resets to the seed from xlirnu.flvafw, so the loop
                        // runs until a case breaks out or returns.
                        state = xlirnu.flvafw(22);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(685);
            state = xliroj.ynfrlj(6);
            while (true)
            {
                state ^= xliroj.ynfrlj(1076);
                switch (state)
                {
                    case 53:
                        // Count() on the joined characters equals the string's length, so the
                        // break comes when the hash text plus the looked-up string reaches
                        // ynfrlj(6) characters.
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27795)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 2;
                        continue;
                    case 54:
                        hash = remainder.ToString(xliroi.ynfrlg(27784)).GetHashCode();
                        state = 0;
                        continue;
                    case 55:
                        output = string.Format(xliroi.ynfrlg(27786), value);
                        state = 13;
                        continue;
                    case 56:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = xliroj.ynfrlj(51);
                        continue;
                    case 57:
                        state = 12;
                        continue;
                    case 58:
                        // Returns without forwarding, leaving output as formatted in this loop or
                        // null.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(6);
                        continue;
                }
                break;
            }
            // The callee's out assignment replaces any string formatted above.
            return xlirhc.kxmqru(value, text, context, out output);
        }
    }
}
