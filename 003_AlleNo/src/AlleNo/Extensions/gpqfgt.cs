/*
 * Called by gpqfgs.bpfefv. The method bounds value, runs a keyed state loop that may forward to
 * gpqfgu.mdptnq or XOR value, and then runs a second loop that formats value into result, hashes a
 * remainder and again may forward before returning a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgt
{
    internal static bool lfgxrm(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(629);
        int state = gpqfnm.wbdrwz(8);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(1093))
            {
            case 147:
                if (value >= (ulong)gpqfnm.wbdrwz(630))
                {
                    return gpqfgu.mdptnq(value, text, context, out result);
                }
                state = 3;
                continue;
            case 148:
                state = 2;
                continue;
            case 149:
                // This compares the remainder by one lookup against another lookup. If the
                // threshold lookup is zero, no ulong remainder is below it, so this case always
                // breaks out of the loop.
                if (value % (ulong)gpqfnm.wbdrwz(407) < (ulong)gpqfnm.wbdrwz(5))
                {
                    state = gpqfnm.wbdrwz(0);
                    continue;
                }
                break;
            case 150:
                value ^= (ulong)gpqfnm.wbdrwz(631);
                break;
            default:
                state = gpqfnm.wbdrwz(8);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(632);
        int step = gpqfnm.wbdrwz(1);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1091))
            {
            case 140:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 30;
                continue;
            case 141:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24752)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgu.mdptnq(value, text, context, out result);
                }
                step = gpqfnm.wbdrwz(74);
                continue;
            case 142:
                // The looked-up string serves as the numeric format for remainder, so the hashed
                // text depends on both. An invalid format throws FormatException.
                checksum = remainder.ToString(gpqfnl.wbdrww(24759)).GetHashCode();
                step = 2;
                continue;
            case 143:
                step = 0;
                continue;
            case 144:
                result = string.Format(gpqfnl.wbdrww(24761), value);
                step = 3;
                continue;
            case 145:
                // Reached only when the second loop's state walk arrives here without the count
                // test having forwarded. The result is nonzero-ness of the lookup for 0.
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(1);
                continue;
            }
        }
    }
}
