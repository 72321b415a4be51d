/*
 * Called by gpqfgv.jvbowp. The method reduces value, runs a keyed loop that may forward to
 * gpqfgx.jbpidn or XOR value, and then runs a formatting loop that ends either by forwarding again
 * or by returning a looked-up boolean with value formatted into result.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgw
{
    internal static bool jhuyqh(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(642);
        int state = IronXL.Range.ucnvql(100);
        while (true)
        {
            // Both loops here use the same key lookup. Their start values come from other lookups,
            // so each loop follows its own case sequence.
            switch (state ^= gpqfnm.wbdrwz(1089))
            {
            case -141:
                // Returning here leaves result to be set by gpqfgx.jbpidn. No formatting happens
                // in this method on that path.
                if (value >= (ulong)gpqfnm.wbdrwz(643))
                {
                    return gpqfgx.jbpidn(value, text, context, out result);
                }
                state = IronXL.WorkSheet.gvvdyv(96);
                continue;
            case -140:
                if (value % (ulong)gpqfnm.wbdrwz(644) < (ulong)gpqfnm.wbdrwz(7))
                {
                    state = -2;
                    continue;
                }
                break;
            case -139:
                state = -3;
                continue;
            case -138:
                value ^= (ulong)gpqfnm.wbdrwz(645);
                break;
            default:
                state = IronXL.Range.ucnvql(100);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(646);
        int step = IronXL.Range.ucnvql(119);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1089))
            {
            case -145:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = -4;
                continue;
            case -144:
                checksum = remainder.ToString(gpqfnl.wbdrww(24625)).GetHashCode();
                step = -6;
                continue;
            case -143:
                result = string.Format(gpqfnl.wbdrww(24627), value);
                step = -25;
                continue;
            case -142:
                // The character count grows with the digit length of checksum, and a negative hash
                // adds one more for the minus sign. A larger or negative hash therefore makes
                // forwarding more likely.
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24611)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgx.jbpidn(value, text, context, out result);
                }
                step = IronXL.Range.ucnvql(110);
                continue;
            case -141:
                step = -5;
                continue;
            case -140:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = IronXL.Range.ucnvql(119);
                continue;
            }
        }
    }
}
