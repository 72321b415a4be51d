/*
 * Called by gpqfgt.lfgxrm. The method reduces value, tests it against a looked-up bound and a
 * remainder threshold, and either forwards value, text and context to gpqfgv.jvbowp or formats
 * value into result and returns a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgu
{
    internal static bool mdptnq(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(633);
        int state = gpqfnm.wbdrwz(74);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(1052))
            {
            case 137:
                state = 28;
                continue;
            case 138:
                // Values at or above the bound are handed to gpqfgv.jvbowp with text and context
                // unchanged. Below it, state is reset for another pass.
                if (value >= (ulong)gpqfnm.wbdrwz(634))
                {
                    return gpqfgv.jvbowp(value, text, context, out result);
                }
                state = 30;
                continue;
            case 139:
                if (value % (ulong)gpqfnm.wbdrwz(635) < (ulong)gpqfnm.wbdrwz(8))
                {
                    state = gpqfnm.wbdrwz(524);
                    continue;
                }
                break;
            case 140:
                // XOR with a looked-up mask can raise or lower value, so the value formatted later
                // need not be below the modulus applied on entry.
                value ^= (ulong)gpqfnm.wbdrwz(636);
                break;
            default:
                state = gpqfnm.wbdrwz(74);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(637);
        int step = gpqfnm.wbdrwz(40);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(472))
            {
            case 148:
                checksum = remainder.ToString(gpqfnl.wbdrww(24746)).GetHashCode();
                step = 16;
                continue;
            case 149:
                step = 18;
                continue;
            case 150:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 30;
                continue;
            case 151:
                // checksum is still 0 if this case runs before case 148 has hashed the remainder.
                // In that case the count is 1 plus the looked-up string's length.
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24748)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgv.jvbowp(value, text, context, out result);
                }
                step = 31;
                continue;
            case 152:
                result = string.Format(gpqfnl.wbdrww(24723), value);
                step = gpqfnm.wbdrwz(38);
                continue;
            case 153:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(40);
                continue;
            }
        }
    }
}
