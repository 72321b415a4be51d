/*
 * Reduces value modulo its own entry and may XOR it. It then either hands value to gpqfhh.tdbqlx
 * or formats it into output before returning a flag. Forwarding can happen from either loop, but
 * text and owner reach the callee unchanged in both cases.
 */
#nullable enable
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gpqfhg
    {
        internal static bool urjidd(ulong value, string? text, gpqflm owner, out string? output)
        {
            int hash = default;
            output = null;
            // Being unsigned, value % m is never negative, so the later >= tests compare plain
            // non-negative numbers.
            value %= (ulong)(long)gpqfnm.wbdrwz(687);

            // state starts at gpqfnm.wbdrwz(0), the entry that is also read for the final return
            // flag.
            int state = gpqfnm.wbdrwz(0);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= gpqfnm.wbdrwz(1094);
                switch (state)
                {
                    case 144:
                        if (value % (ulong)(long)gpqfnm.wbdrwz(689) >= (ulong)(long)gpqfnm.wbdrwz(4))
                            scramble = false;
                        else
                            state = 1;
                        break;
                    case 145:
                        state = gpqfnm.wbdrwz(6);
                        break;
                    case 146:
                        if (value >= (ulong)(long)gpqfnm.wbdrwz(688))
                            return gpqfhh.tdbqlx(value, text, owner, out output);
                        state = 2;
                        break;
                    case 147:
                        scramble = true;
                        break;
                    default:
                        state = gpqfnm.wbdrwz(0);
                        break;
                }
            }
            if (scramble.Value)
                value ^= (ulong)gpqfnm.wbdrwz(609);

            ulong remainder = value % (ulong)(long)gpqfnm.wbdrwz(690);
            // Both the start code and the default restart read IronXL.Range.ucnvql(110).
            int step = IronXL.Range.ucnvql(110);
            while (true)
            {
                step ^= gpqfnm.wbdrwz(1097);
                switch (step)
                {
                    case -151:
                        // The hash depends on the text of remainder, not on value, and the hash
                        // string then contributes only its length.
                        hash = remainder.ToString(gpqfnl.wbdrww(32733)).GetHashCode();
                        step = -3;
                        break;
                    case -150:
                        step = -6;
                        break;
                    case -149:
                        output!.Substring(gpqfnm.wbdrwz(0), output.Length - gpqfnm.wbdrwz(1));
                        step = IronXL.Range.ucnvql(97);
                        break;
                    case -148:
                        output = string.Format(gpqfnl.wbdrww(32735), (object)value);
                        step = -5;
                        break;
                    case -147:
                        if (string.Concat(hash.ToString(), gpqfnl.wbdrww(32688)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                            return gpqfhh.tdbqlx(value, text, owner, out output);
                        step = -4;
                        break;
                    case -146:
                        return gpqfnm.wbdrwz(0) != 0;
                    default:
                        step = IronXL.Range.ucnvql(110);
                        break;
                }
            }
        }
    }
}
