/*
 * Bounds value by a looked-up divisor and then steps through two switch loops that XOR state with
 * ynfrlj(65) on each pass. The first may forward early to xlirhi.fywrbi or XOR value; the second
 * builds a remainder, a hash and a formatted string. Except on a direct return, value, text and
 * context go to xlirhi.fywrbi, whose out string becomes output.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhh
    {
        internal static bool gdwpwh(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // This modulo fixes the range of value for the rest of the method; a zero lookup would
            // throw DivideByZeroException.
            value %= (ulong)xliroj.ynfrlj(709);
            int state = xliroj.ynfrlj(37);
            while (true)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 57:
                        // The residue here is taken against ynfrlj(114) and compared with
                        // ynfrlj(37); breaking leaves value unchanged.
                        if (value % (ulong)xliroj.ynfrlj(114) >= (ulong)xliroj.ynfrlj(37)) break;
                        state = 13;
                        continue;
                    case 58:
                        state = 11;
                        continue;
                    case 59:
                        // Forwarding here skips the remainder, passing value as the modulo left
                        // it.
                        if (value >= (ulong)xliroj.ynfrlj(710))
                            return xlirhi.fywrbi(value, text, context, out output);
                        state = xliroj.ynfrlj(24);
                        continue;
                    case 60:
                        value ^= (ulong)xliroj.ynfrlj(711);
                        break;
                    default:
                        state = xliroj.ynfrlj(37);
                        continue;
                }
                break;
            }
            // The remainder divisor is ynfrlj(638), and it is applied to value after any XOR in
            // the first loop.
            ulong remainder = value % (ulong)xliroj.ynfrlj(638);
            state = xlirld.htyawf(43);
            while (true)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case -62:
                        // The hash comes from the remainder formatted with a looked-up format
                        // string, so changing that format changes the hash and the later length
                        // check.
                        hash = remainder.ToString(xliroi.ynfrlg(28285)).GetHashCode();
                        state = xlirld.htyawf(34);
                        continue;
                    case -61:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = -10;
                        continue;
                    case -60:
                        state = -11;
                        continue;
                    case -59:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(28279)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = -9;
                        continue;
                    case -58:
                        output = string.Format(xliroi.ynfrlg(28270), value);
                        state = -14;
                        continue;
                    case -57:
                        // Returns ynfrlj(0) != 0 without forwarding, so the chain stops here.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xlirld.htyawf(43);
                        continue;
                }
                break;
            }
            // The callee must assign output, replacing any string formatted above.
            return xlirhi.fywrbi(value, text, context, out output);
        }
    }
}
