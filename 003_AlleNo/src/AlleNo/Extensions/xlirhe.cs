/*
 * Reduces value by a looked-up divisor and steers it through two XOR-keyed switches. The first may
 * forward early to xlirhf.ogvkwb or XOR value; the second builds a remainder, a hash and a
 * formatted string. Unless a case returns directly, it passes value, text and context to
 * xlirhf.ogvkwb and returns that call's result and out string.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhe
    {
        internal static bool rgsxyz(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // All later checks use this bounded value; a zero divisor would throw
            // DivideByZeroException.
            value %= (ulong)xliroj.ynfrlj(694);
            int state = xliroj.ynfrlj(4);
            while (true)
            {
                // Only states that become 62 to 65 after this XOR match a label, and default
                // resets to the seed ynfrlj(4).
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case 62:
                        // When the residue reaches the threshold the loop stops without changing
                        // value; otherwise the literal 120 selects the next label after the XOR.
                        if (value % (ulong)xliroj.ynfrlj(696) >= (ulong)xliroj.ynfrlj(4)) break;
                        state = 120;
                        continue;
                    case 63:
                        if (value >= (ulong)xliroj.ynfrlj(695))
                            return xlirhf.ogvkwb(value, text, context, out output);
                        state = xliroj.ynfrlj(12);
                        continue;
                    case 64:
                        state = 121;
                        continue;
                    case 65:
                        value ^= (ulong)xliroj.ynfrlj(697);
                        break;
                    default:
                        state = xliroj.ynfrlj(4);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(698);
            state = xliroj.ynfrlj(43);
            while (true)
            {
                state ^= xliroj.ynfrlj(1074);
                switch (state)
                {
                    case 49:
                        // hash starts at 0 and changes only here, so the length check sees "0" if
                        // it runs before this case.
                        hash = remainder.ToString(xliroi.ynfrlg(28154)).GetHashCode();
                        state = 13;
                        continue;
                    case 50:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 14;
                        continue;
                    case 51:
                        output = string.Format(xliroi.ynfrlg(28148), value);
                        state = 10;
                        continue;
                    case 52:
                        state = xliroj.ynfrlj(52);
                        continue;
                    case 53:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(28135)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 11;
                        continue;
                    case 54:
                        // Stops the chain and returns the test on ynfrlj(0), with output as set in
                        // this loop.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(43);
                        continue;
                }
                break;
            }
            // Forwards the possibly XORed value, and the callee's out string replaces output.
            return xlirhf.ogvkwb(value, text, context, out output);
        }
    }
}
