/*
 * Called by gpqfgr.sudgpo. The method reduces value by a looked-up modulus and runs two keyed
 * state loops, which either forward value, text and context to gpqfgt.lfgxrm or format value into
 * result and return a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgs
{
    internal static bool bpfefv(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(625);
        int state = gpqfnm.wbdrwz(50);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(423))
            {
            case 149:
                state = gpqfnm.wbdrwz(524);
                continue;
            case 150:
                // Forwarding passes the already reduced value, so gpqfgt.lfgxrm applies its own
                // modulus on top of this one.
                if (value >= (ulong)gpqfnm.wbdrwz(626))
                {
                    return gpqfgt.lfgxrm(value, text, context, out result);
                }
                state = 27;
                continue;
            case 151:
                // Values whose remainder is under the threshold are sent round the loop again.
                // Only values that fail this test, or that reach the XOR case, go on to
                // formatting.
                if (value % (ulong)gpqfnm.wbdrwz(572) < (ulong)gpqfnm.wbdrwz(23))
                {
                    state = 20;
                    continue;
                }
                break;
            case 152:
                value ^= (ulong)gpqfnm.wbdrwz(627);
                break;
            default:
                state = gpqfnm.wbdrwz(50);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(628);
        int step = gpqfnm.wbdrwz(111);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1089))
            {
            case 140:
                step = 4;
                continue;
            case 141:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 25;
                continue;
            case 142:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24805)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgt.lfgxrm(value, text, context, out result);
                }
                step = 7;
                continue;
            case 143:
                // result is assigned only here or by a forwarded call. If the final return is
                // reached without this case having run, result is still null.
                result = string.Format(gpqfnl.wbdrww(24797), value);
                step = 5;
                continue;
            case 144:
                checksum = remainder.ToString(gpqfnl.wbdrww(24780)).GetHashCode();
                step = gpqfnm.wbdrwz(4);
                continue;
            case 145:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(111);
                continue;
            }
        }
    }
}
