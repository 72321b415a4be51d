/*
 * Reduces value by a looked-up divisor, then runs one switch loop that may forward early or XOR
 * value, and a second that computes a remainder, a hash and a formatted string. Except on a direct
 * return, it forwards value, text and context to xlirgz.ansulp, whose out string replaces output.
 * text and context pass through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirgy
    {
        internal static bool hcsnmp(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // A zero lookup result would throw DivideByZeroException here, before the state loops
            // begin.
            value %= (ulong)xliroj.ynfrlj(667);
            int state = xliroj.ynfrlj(42);
            while (true)
            {
                // The mask from ynfrlj(1053) is applied at the top of each pass, so the labels 52
                // to 55 match the XORed state, not the literals assigned in the cases.
                state ^= xliroj.ynfrlj(1053);
                switch (state)
                {
                    case 52:
                        state = xliroj.ynfrlj(43);
                        continue;
                    case 53:
                        if (value % (ulong)xliroj.ynfrlj(669) >= (ulong)xliroj.ynfrlj(4)) break;
                        state = 10;
                        continue;
                    case 54:
                        // The early exit compares the reduced value with a looked-up bound and,
                        // when the bound is met, forwards at once without a remainder or a string.
                        if (value >= (ulong)xliroj.ynfrlj(668))
                            return xlirgz.ansulp(value, text, context, out output);
                        state = 8;
                        continue;
                    case 55:
                        value ^= (ulong)xliroj.ynfrlj(670);
                        break;
                    default:
                        state = xliroj.ynfrlj(42);
                        continue;
                }
                break;
            }
            // The remainder comes from value after any XOR in the first loop, so both loops act on
            // the same running value.
            ulong remainder = value % (ulong)xliroj.ynfrlj(671);
            state = xliroj.ynfrlj(6);
            while (true)
            {
                state ^= xliroj.ynfrlj(1074);
                switch (state)
                {
                    case 57:
                        state = 1;
                        continue;
                    case 58:
                        output = string.Format(xliroi.ynfrlg(27688), value);
                        state = 4;
                        continue;
                    case 59:
                        // The remainder is formatted with a looked-up format string before
                        // hashing, so the hash depends on that format as well as the number;
                        // String.GetHashCode is not guaranteed to be the same across processes.
                        hash = remainder.ToString(xliroi.ynfrlg(27672)).GetHashCode();
                        state = 5;
                        continue;
                    case 60:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = xliroj.ynfrlj(4);
                        continue;
                    case 61:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27674)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 2;
                        continue;
                    case 62:
                        // This return leaves output as set in this loop and stops the chain at
                        // this method.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(6);
                        continue;
                }
                break;
            }
            // Reached when a case breaks out of the second loop; the callee resets output on
            // entry.
            return xlirgz.ansulp(value, text, context, out output);
        }
    }
}
