/*
 * Called by gpqfgq.qgujrv. The method bounds value, may XOR it, and then either passes value, text
 * and context to gpqfgs.bpfefv or formats value into result and returns a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgr
{
    internal static bool sudgpo(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(622);
        int state = gpqfnm.wbdrwz(8);
        while (true)
        {
            // state starts at gpqfnm.wbdrwz(8), and default puts it back there. An unmatched XOR
            // result therefore repeats the loop's first pass instead of leaving the loop.
            switch (state ^= gpqfnm.wbdrwz(1089))
            {
            case 141:
                if (value >= (ulong)gpqfnm.wbdrwz(623))
                {
                    return gpqfgs.bpfefv(value, text, context, out result);
                }
                state = 7;
                continue;
            case 142:
                state = gpqfnm.wbdrwz(4);
                continue;
            case 143:
                if (value % (ulong)gpqfnm.wbdrwz(561) < (ulong)gpqfnm.wbdrwz(5))
                {
                    state = 24;
                    continue;
                }
                break;
            case 144:
                value ^= (ulong)gpqfnm.wbdrwz(624);
                break;
            default:
                state = gpqfnm.wbdrwz(8);
                continue;
            }
            break;
        }
        // remainder is fixed here from the value after any XOR, and it only feeds the checksum
        // computed in case 139.
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(340);
        int step = gpqfnm.wbdrwz(1);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1092))
            {
            case 136:
                result = string.Format(gpqfnl.wbdrww(25371), value);
                step = 3;
                continue;
            case 137:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 7;
                continue;
            case 138:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24819)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgs.bpfefv(value, text, context, out result);
                }
                step = 2;
                continue;
            case 139:
                checksum = remainder.ToString(gpqfnl.wbdrww(24828)).GetHashCode();
                step = 0;
                continue;
            case 140:
                step = gpqfnm.wbdrwz(4);
                continue;
            case 141:
                // Returns true exactly when gpqfnm.wbdrwz(0) is nonzero. This is the only exit
                // from the second loop besides forwarding in case 138.
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(1);
                continue;
            }
        }
    }
}
