/*
 * Bounds value by one looked-up divisor and steps it through two XOR-keyed switch loops. The first
 * loop can forward early to xlirha.wxuekz or change value by XOR. The second loop builds a
 * remainder, a hash and a formatted string, and either returns directly or falls through to
 * forward value, text and context, taking the callee's out string as output.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirgz
    {
        internal static bool ansulp(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // After this modulo, value is less than the looked-up divisor, unless that divisor is
            // zero, in which case DivideByZeroException is thrown.
            value %= (ulong)xliroj.ynfrlj(672);
            // The seed comes from xlirnu.flvafw, and the negative labels below are what it becomes
            // after XOR with the mask from ynfrlj(1046).
            int state = xlirnu.flvafw(18);
            while (true)
            {
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case -59:
                        // Forwarding from here skips the remainder stage, so the callee receives
                        // value exactly as the modulo left it.
                        if (value >= (ulong)xliroj.ynfrlj(673))
                            return xlirha.wxuekz(value, text, context, out output);
                        state = -2;
                        continue;
                    case -58:
                        state = -1;
                        continue;
                    case -57:
                        // The loop stops as soon as the residue reaches the threshold; below it,
                        // the literal -15 is XORed on the next pass to choose the next label.
                        if (value % (ulong)xliroj.ynfrlj(674) >= (ulong)xliroj.ynfrlj(5)) break;
                        state = -15;
                        continue;
                    case -56:
                        value ^= (ulong)xliroj.ynfrlj(675);
                        break;
                    default:
                        state = xlirnu.flvafw(18);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(676);
            state = xliroj.ynfrlj(7);
            while (true)
            {
                state ^= xliroj.ynfrlj(35);
                switch (state)
                {
                    case 53:
                        state = 9;
                        continue;
                    case 54:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 6;
                        continue;
                    case 55:
                        // The string is built from value, not remainder, so it reflects any XOR
                        // applied in the first loop.
                        output = string.Format(xliroi.ynfrlg(27893), value);
                        state = 10;
                        continue;
                    case 56:
                        hash = remainder.ToString(xliroi.ynfrlg(27876)).GetHashCode();
                        state = xliroj.ynfrlj(8);
                        continue;
                    case 57:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27878)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 11;
                        continue;
                    case 58:
                        // Returns the test ynfrlj(0) != 0 without forwarding, so output here is at
                        // most the string formatted above.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(7);
                        continue;
                }
                break;
            }
            // Forwards the possibly XORed value; out semantics make the callee's assignment
            // replace output.
            return xlirha.wxuekz(value, text, context, out output);
        }
    }
}
