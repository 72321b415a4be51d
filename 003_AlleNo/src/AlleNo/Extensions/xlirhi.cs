/*
 * Reduces value by a looked-up divisor, runs a first XOR-keyed switch that may forward early to
 * xlirhj.poostb or XOR value, then a second that takes a remainder, hashes it and formats value
 * into output. Unless a case returns directly, it passes value, text and context to xlirhj.poostb
 * and returns that call's result and out string.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhi
    {
        internal static bool fywrbi(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // A zero lookup from ynfrlj(712) would throw DivideByZeroException before any state
            // runs.
            value %= (ulong)xliroj.ynfrlj(712);
            int state = xlirnu.flvafw(18);
            while (true)
            {
                // The seed from xlirnu.flvafw(18) is XORed with ynfrlj(65) on each pass, and only
                // -51 to -48 match a label.
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case -51:
                        if (value >= (ulong)xliroj.ynfrlj(713))
                            return xlirhj.poostb(value, text, context, out output);
                        state = xlirnu.flvafw(13);
                        continue;
                    case -50:
                        if (value % (ulong)xliroj.ynfrlj(714) >= (ulong)xliroj.ynfrlj(43)) break;
                        state = -31;
                        continue;
                    case -49:
                        state = -2;
                        continue;
                    case -48:
                        value ^= (ulong)xliroj.ynfrlj(715);
                        break;
                    default:
                        state = xlirnu.flvafw(18);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(716);
            // The second loop uses a different seed and mask, ynfrlj(516) and ynfrlj(552), and
            // default resets to that seed.
            state = xliroj.ynfrlj(516);
            while (true)
            {
                state ^= xliroj.ynfrlj(552);
                switch (state)
                {
                    case 61:
                        state = xliroj.ynfrlj(6);
                        continue;
                    case 62:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 124;
                        continue;
                    case 63:
                        // A negative hash adds a minus sign, so its text is one character longer,
                        // which can decide whether the threshold ynfrlj(6) is met.
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(28225)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 127;
                        continue;
                    case 64:
                        hash = remainder.ToString(xliroi.ynfrlg(28216)).GetHashCode();
                        state = 1;
                        continue;
                    case 65:
                        output = string.Format(xliroi.ynfrlg(28218), value);
                        state = 0;
                        continue;
                    case 66:
                        // Ends here, returning whether ynfrlj(0) is nonzero, with output as set in
                        // this loop.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(516);
                        continue;
                }
                break;
            }
            // Forwards value, text and context; the callee's out string replaces output.
            return xlirhj.poostb(value, text, context, out output);
        }
    }
}
