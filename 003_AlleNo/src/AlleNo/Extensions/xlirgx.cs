/*
 * Same two-stage scheme as the other methods in this chain, with its own divisors, masks and
 * seeds. It reduces value, may forward early to xlirgy.hcsnmp or XOR value, then takes a remainder
 * from which it may hash and format strings. Unless a case returns directly, it passes value, text
 * and context to xlirgy.hcsnmp and takes its out string as output.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirgx
    {
        internal static bool lbpvjh(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // value is bounded here by the lookup for 662, and every later comparison and the
            // remainder see only this reduced value.
            value %= (ulong)xliroj.ynfrlj(662);
            int state = xliroj.ynfrlj(12);
            while (true)
            {
                state ^= xliroj.ynfrlj(1016);
                switch (state)
                {
                    case 51:
                        state = 1;
                        continue;
                    case 52:
                        // When the residue reaches the threshold the loop ends with value
                        // unchanged; otherwise the literal state leads to another label after the
                        // next XOR.
                        if (value % (ulong)xliroj.ynfrlj(664) >= (ulong)xliroj.ynfrlj(43)) break;
                        state = xliroj.ynfrlj(7);
                        continue;
                    case 53:
                        if (value >= (ulong)xliroj.ynfrlj(663))
                            return xlirgy.hcsnmp(value, text, context, out output);
                        state = 6;
                        continue;
                    case 54:
                        // value changes before the remainder is taken, so the remainder, the hash
                        // and the forwarded value all depend on whether this case ran.
                        value ^= (ulong)xliroj.ynfrlj(665);
                        break;
                    default:
                        state = xliroj.ynfrlj(12);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(666);
            // The second loop takes its seed from xliras.kyrnxr rather than xliroj, and its
            // default case resets to that same seed.
            state = xliras.kyrnxr(23);
            while (true)
            {
                state ^= xliroj.ynfrlj(1053);
                switch (state)
                {
                    case -62:
                        // hash starts at 0, so if this check runs before the hashing case it
                        // measures the text "0" joined with the looked-up string; Count() here
                        // equals that joined string's length.
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27743)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = -7;
                        continue;
                    case -61:
                        state = xlirnu.flvafw(22);
                        continue;
                    case -60:
                        output = string.Format(xliroi.ynfrlg(27732), value);
                        state = -5;
                        continue;
                    case -59:
                        hash = remainder.ToString(xliroi.ynfrlg(27719)).GetHashCode();
                        state = -1;
                        continue;
                    case -58:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = -6;
                        continue;
                    case -57:
                        // Returns without calling xlirgy.hcsnmp, so output holds only what this
                        // loop formatted, or null.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliras.kyrnxr(23);
                        continue;
                }
                break;
            }
            return xlirgy.hcsnmp(value, text, context, out output);
        }
    }
}
