/*
 * Applies the chain's pattern with its own constants: reduce value, then run a first XOR-keyed
 * switch that may forward early to xlirhb.ldfqye or XOR value. A second switch derives a
 * remainder, its hash and a formatted string. Outside a direct return, value, text and context go
 * to xlirhb.ldfqye, whose out string becomes output.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class xlirha
    {
        internal static bool wxuekz(ulong value, string text, xlirmm context, out string output)
        {
            output = null;
            int hash = 0;
            // Every comparison and the remainder below work on value after this reduction; a zero
            // divisor would throw DivideByZeroException.
            value %= (ulong)xliroj.ynfrlj(677);
            // The seed comes from xlirld.htyawf; after XOR with ynfrlj(526) it must land on -50 to
            // -47 to match a label, and otherwise default resets it.
            int state = xlirld.htyawf(40);
            while (true)
            {
                state ^= xliroj.ynfrlj(526);
                switch (state)
                {
                    case -50:
                        // When the residue meets the threshold the loop ends with value unchanged,
                        // and control goes on to the remainder stage.
                        if (value % (ulong)xliroj.ynfrlj(679) >= (ulong)xliroj.ynfrlj(7)) break;
                        state = -25;
                        continue;
                    case -49:
                        state = -7;
                        continue;
                    case -48:
                        if (value >= (ulong)xliroj.ynfrlj(678))
                            return xlirhb.ldfqye(value, text, context, out output);
                        state = xliras.kyrnxr(23);
                        continue;
                    case -47:
                        // This is the only step that changes value after the modulo, so it decides
                        // what the remainder and the forwarded value are.
                        value ^= (ulong)xliroj.ynfrlj(680);
                        break;
                    default:
                        state = xlirld.htyawf(40);
                        continue;
                }
                break;
            }
            ulong remainder = value % (ulong)xliroj.ynfrlj(681);
            state = xliroj.ynfrlj(7);
            while (true)
            {
                state ^= xliroj.ynfrlj(1053);
                switch (state)
                {
                    case 57:
                        hash = remainder.ToString(xliroi.ynfrlg(27846)).GetHashCode();
                        state = xliroj.ynfrlj(1);
                        continue;
                    case 58:
                        state = 7;
                        continue;
                    case 59:
                        output.Substring(xliroj.ynfrlj(0), output.Length - xliroj.ynfrlj(1));
                        state = 3;
                        continue;
                    case 60:
                        // hash.ToString includes a minus sign for a negative hash, so the joined
                        // length can be one greater than for a positive hash of the same size.
                        if (string.Concat(hash.ToString(), xliroi.ynfrlg(27840)).ToArray().Count() >= xliroj.ynfrlj(6)) break;
                        state = 0;
                        continue;
                    case 61:
                        output = string.Format(xliroi.ynfrlg(27833), value);
                        state = 6;
                        continue;
                    case 62:
                        // Stops the chain here and returns ynfrlj(0) != 0, with output left as
                        // this loop set it.
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(7);
                        continue;
                }
                break;
            }
            return xlirhb.ldfqye(value, text, context, out output);
        }
    }
}
