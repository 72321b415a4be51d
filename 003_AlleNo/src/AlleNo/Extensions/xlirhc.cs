/*
 * Bounds value by a looked-up divisor and then runs an early XOR-keyed switch that can forward to
 * xlirhd.quqijb or XOR value. A second switch takes a remainder, hashes its formatted text and
 * formats value into output. Unless it returns ynfrlj(0) != 0 directly, it forwards value, text
 * and context and uses the callee's out string.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirhc
    {
        internal static bool kxmqru(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // A zero divisor from ynfrlj(686) would throw DivideByZeroException; otherwise value
            // is kept below it.
            value %= (ulong)xliroj.ynfrlj(686);
            int state = xlirld.htyawf(46);
            while (true)
            {
                // The seed from xlirld.htyawf is XORed with ynfrlj(35) on every pass, and only
                // results from -50 to -47 match a label.
                state ^= xliroj.ynfrlj(35);
                switch (state)
                {
                    case -50:
                        if (value >= (ulong)xliroj.ynfrlj(687))
                            return xlirhd.quqijb(value, text, context, out output);
                        state = xlirld.htyawf(43);
                        continue;
                    case -49:
                        // The loop ends when the residue meets the threshold; otherwise the
                        // literal -19 selects the next label after the XOR.
                        if (value % (ulong)xliroj.ynfrlj(688) >= (ulong)xliroj.ynfrlj(52)) break;
                        state = -19;
                        continue;
                    case -48:
                        state = -20;
                        continue;
                    case -47:
                        value ^= (ulong)xliroj.ynfrlj(689);
                        break;
                    default:
                        state = xlirld.htyawf(46);
                        continue;
                }
                break;
            }
            // The remainder is taken after the first loop, so it reflects the XOR if that case
            // ran.
            ulong remainder = value % (ulong)xliroj.ynfrlj(690);
            state = xliroj.ynfrlj(8);
            while (true)
            {
                state ^= xliroj.ynfrlj(1046);
                switch (state)
                {
                    case 59:
                        output = string.Format(xliroi.ynfrlg(27996), value);
                        state = 6;
                        continue;
                    case 60:
                        hash = remainder.ToString(xliroi.ynfrlg(27983)).GetHashCode();
                        state = 4;
                        continue;
                    case 61:
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27977)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 2;
                        continue;
                    case 62:
                        state = xliroj.ynfrlj(12);
                        continue;
                    case 63:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 121;
                        continue;
                    case 64:
                        // Ends the chain here, returning whether ynfrlj(0) is nonzero, with output
                        // at most the string formatted above.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(8);
                        continue;
                }
                break;
            }
            // Forwarding means the callee's out assignment replaces output.
            return xlirhd.quqijb(value, text, context, out output);
        }
    }
}
