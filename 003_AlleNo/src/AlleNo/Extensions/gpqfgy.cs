/*
 * Called by gpqfgx.jbpidn. The method reduces value, checks it against looked-up bounds, and
 * either passes it with text and context to gpqfgz.xplxll or formats it into result before
 * returning a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgy
{
    internal static bool qhetdt(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(651);
        int state = gpqfnm.wbdrwz(50);
        while (true)
        {
            // The key applied to state here and the start value are both looked up. Which case
            // runs first cannot be read from the literals alone.
            switch (state ^= gpqfnm.wbdrwz(890))
            {
            case 151:
                if (value >= (ulong)gpqfnm.wbdrwz(652))
                {
                    return gpqfgz.xplxll(value, text, context, out result);
                }
                state = 20;
                continue;
            case 152:
                state = 21;
                continue;
            case 153:
                if (value % (ulong)gpqfnm.wbdrwz(653) < (ulong)gpqfnm.wbdrwz(4))
                {
                    state = gpqfnm.wbdrwz(1100);
                    continue;
                }
                break;
            case 154:
                // This is one of the two break exits from the first loop. It is the only place
                // value changes after the entry modulus.
                value ^= (ulong)gpqfnm.wbdrwz(654);
                break;
            default:
                state = gpqfnm.wbdrwz(50);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(655);
        int step = IronXL.Range.ucnvql(114);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(766))
            {
            case -144:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(25008)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgz.xplxll(value, text, context, out result);
                }
                step = -27;
                continue;
            case -143:
                checksum = remainder.ToString(gpqfnl.wbdrww(25015)).GetHashCode();
                step = -25;
                continue;
            case -142:
                // The formatted text uses value after the modulus and any XOR, not the caller's
                // original argument.
                result = string.Format(gpqfnl.wbdrww(25017), value);
                step = -28;
                continue;
            case -141:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = gpqfaq.vtueku(149);
                continue;
            case -140:
                step = -29;
                continue;
            case -139:
                // Returns true when gpqfnm.wbdrwz(0) is nonzero. Any forwarding earlier in either
                // loop returns the callee's boolean instead.
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = IronXL.Range.ucnvql(114);
                continue;
            }
        }
    }
}
