/*
 * Reduces a ulong by a looked-up divisor and runs it through two switch loops whose state is XORed
 * with a mask on each pass. Most paths hand value, text and context to xlirgx.lbpvjh, and its out
 * string becomes this method's output. The first loop may forward early or XOR value; the second
 * derives a remainder, a hash and a formatted string. text and context are never read here, only
 * passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirgw
    {
        internal static bool niwiab(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // The modulo keeps value below the looked-up divisor; a lookup result of zero would
            // throw DivideByZeroException before any state runs.
            value %= (ulong)xliroj.ynfrlj(657);
            int state = xliroj.ynfrlj(42);
            while (true)
            {
                // The XOR happens before the switch, so a literal such as 10 or 12 assigned in a
                // case picks the next label only after it is XORed with this mask.
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 58:
                        // Forwarding here skips the second loop, so the callee gets the reduced
                        // value before the XOR in the case that changes value.
                        if (value >= (ulong)xliroj.ynfrlj(658))
                            return xlirgx.lbpvjh(value, text, context, out output);
                        state = xliroj.ynfrlj(36);
                        continue;
                    case 59:
                        state = 10;
                        continue;
                    case 60:
                        if (value % (ulong)xliroj.ynfrlj(659) >= (ulong)xliroj.ynfrlj(5)) break;
                        state = 12;
                        continue;
                    case 61:
                        value ^= (ulong)xliroj.ynfrlj(660);
                        break;
                    default:
                        // A state that matches no label restarts from the seed, so the loop runs
                        // until a case breaks out or returns.
                        state = xliroj.ynfrlj(42);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(661);
            state = xliroj.ynfrlj(42);
            while (true)
            {
                state ^= xliroj.ynfrlj(21);
                switch (state)
                {
                    case 55:
                        state = 4;
                        continue;
                    case 56:
                        hash = remainder.ToString(xliroi.ynfrlg(27539)).GetHashCode();
                        state = xliroj.ynfrlj(24);
                        continue;
                    case 57:
                        output = string.Format(xliroi.ynfrlg(27533), value);
                        state = 9;
                        continue;
                    case 58:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 15;
                        continue;
                    case 59:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27772)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 10;
                        continue;
                    case 60:
                        // Ends the chain here: the result is whether ynfrlj(0) is nonzero, and
                        // output keeps whatever this loop assigned.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(42);
                        continue;
                }
                break;
            }
            // output is an out parameter, so the forwarded call must assign it, replacing any
            // string built above.
            return xlirgx.lbpvjh(value, text, context, out output);
        }
    }
}
