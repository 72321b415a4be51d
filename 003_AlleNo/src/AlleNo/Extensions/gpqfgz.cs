/*
 * Called by gpqfgy.qhetdt, this is the last method here in the chain. It reduces value, may
 * forward value, text and context to gpqfha.vqfhki, and otherwise formats value into result and
 * returns a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgz
{
    internal static bool xplxll(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        // A modulus of one from this lookup would make value zero, and every later remainder and
        // formatted text would then come from zero.
        value %= (ulong)gpqfnm.wbdrwz(656);
        int state = IronXL.Range.ucnvql(98);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(1097))
            {
            case -145:
                // At or above the bound, the value leaves this method for gpqfha.vqfhki, and this
                // method's result is whatever that call assigns.
                if (value >= (ulong)gpqfnm.wbdrwz(657))
                {
                    return gpqfha.vqfhki(value, text, context, out result);
                }
                state = -31;
                continue;
            case -144:
                state = -32;
                continue;
            case -143:
                if (value % (ulong)gpqfnm.wbdrwz(658) < (ulong)gpqfnm.wbdrwz(4))
                {
                    state = -30;
                    continue;
                }
                break;
            case -142:
                value ^= (ulong)gpqfnm.wbdrwz(659);
                break;
            default:
                state = IronXL.Range.ucnvql(98);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(660);
        int step = gpqfnm.wbdrwz(50);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1043))
            {
            case 143:
                step = 4;
                continue;
            case 144:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 31;
                continue;
            case 145:
                // GetHashCode is taken over the formatted text, not over the number itself, so two
                // remainders only match here if their formatted strings do.
                checksum = remainder.ToString(gpqfnl.wbdrww(24964)).GetHashCode();
                step = 24;
                continue;
            case 146:
                result = string.Format(gpqfnl.wbdrww(24966), value);
                step = gpqfnm.wbdrwz(1003);
                continue;
            case 147:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24935)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfha.vqfhki(value, text, context, out result);
                }
                step = 25;
                continue;
            case 148:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(50);
                continue;
            }
        }
    }
}
