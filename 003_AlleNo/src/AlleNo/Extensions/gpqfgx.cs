/*
 * Called by gpqfgw.jhuyqh. The method bounds value by its own looked-up modulus and runs two keyed
 * state loops, which either hand value, text and context to gpqfgy.qhetdt or format value into
 * result and return a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgx
{
    internal static bool jbpidn(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(647);
        int state = gpqfam.nvnvnj(115);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(766))
            {
            case -146:
                state = -7;
                continue;
            case -145:
                // Both the divisor and the threshold come from lookups. A zero divisor here throws
                // DivideByZeroException before any comparison is made.
                if (value % (ulong)gpqfnm.wbdrwz(455) < (ulong)gpqfnm.wbdrwz(25))
                {
                    state = IronXL.Range.ucnvql(114);
                    continue;
                }
                break;
            case -144:
                // Values below the bound go round the loop again. The rest go to gpqfgy.qhetdt,
                // which starts by applying its own modulus.
                if (value < (ulong)gpqfnm.wbdrwz(648))
                {
                    state = -8;
                    continue;
                }
                return gpqfgy.qhetdt(value, text, context, out result);
            case -143:
                value ^= (ulong)gpqfnm.wbdrwz(649);
                break;
            default:
                state = gpqfam.nvnvnj(115);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(650);
        int step = gpqfnm.wbdrwz(1063);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1095))
            {
            case 142:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24580)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgy.qhetdt(value, text, context, out result);
                }
                step = 31;
                continue;
            case 143:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 29;
                continue;
            case 144:
                step = 30;
                continue;
            case 145:
                result = string.Format(gpqfnl.wbdrww(24587), value);
                step = 1;
                continue;
            case 146:
                // remainder is the post-XOR value reduced by a separate lookup, so the hashed text
                // reflects any XOR from the first loop.
                checksum = remainder.ToString(gpqfnl.wbdrww(25084)).GetHashCode();
                step = 0;
                continue;
            case 147:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(1063);
                continue;
            }
        }
    }
}
