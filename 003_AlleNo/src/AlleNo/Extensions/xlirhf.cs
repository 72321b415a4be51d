/*
 * Bounds value by a looked-up divisor, then runs a first switch that may forward to xlirhg.saaryg
 * early or XOR value, and a second that computes a remainder, a hash and a formatted string. The
 * seeds come from xlirnu.flvafw and xlirld.htyawf, so their labels are negative after XOR. Unless
 * it returns directly, it forwards value, text and context and uses the callee's out string.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhf
    {
        internal static bool ogvkwb(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // A zero result from ynfrlj(699) would throw DivideByZeroException here.
            value %= (ulong)xliroj.ynfrlj(699);
            int state = xlirnu.flvafw(18);
            while (true)
            {
                // The mask is applied before each switch, so literals such as -3 or -6 are states
                // before the XOR, not labels.
                state ^= xliroj.ynfrlj(1074);
                switch (state)
                {
                    case -62:
                        if (value % (ulong)xliroj.ynfrlj(701) >= (ulong)xliroj.ynfrlj(5)) break;
                        state = -3;
                        continue;
                    case -61:
                        state = -5;
                        continue;
                    case -60:
                        // Meeting the bound forwards at once, before the XOR or the remainder
                        // stage.
                        if (value >= (ulong)xliroj.ynfrlj(700))
                            return xlirhg.saaryg(value, text, context, out output);
                        state = -6;
                        continue;
                    case -59:
                        value ^= (ulong)xliroj.ynfrlj(702);
                        break;
                    default:
                        state = xlirnu.flvafw(18);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(703);
            state = xlirld.htyawf(51);
            while (true)
            {
                state ^= xliroj.ynfrlj(1076);
                switch (state)
                {
                    case -53:
                        // Breaking here ends the second loop and leads to the forward; the joined
                        // string's length depends on the hash sign and digits.
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(28126)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = xliras.kyrnxr(23);
                        continue;
                    case -52:
                        state = -7;
                        continue;
                    case -51:
                        output = string.Format(xliroi.ynfrlg(28119), value);
                        state = -5;
                        continue;
                    case -50:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = -27;
                        continue;
                    case -49:
                        hash = remainder.ToString(xliroi.ynfrlg(28102)).GetHashCode();
                        state = -2;
                        continue;
                    case -48:
                        // Returns without forwarding; output is the formatted string if that case
                        // ran, else null.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xlirld.htyawf(51);
                        continue;
                }
                break;
            }
            // The callee's out assignment replaces output.
            return xlirhg.saaryg(value, text, context, out output);
        }
    }
}
