/*
 * Continues the chain from gpqfgp.agonss. The method reduces value, tests it against looked-up
 * bounds, and either forwards it to gpqfgr.sudgpo or formats it into result before returning a
 * looked-up boolean. text and context are only passed along.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgq
{
    internal static bool qgujrv(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        // Each method in the chain bounds value by its own lookup, so the value forwarded here is
        // reduced again.
        value %= (ulong)gpqfnm.wbdrwz(618);
        int state = gpqfaq.vtueku(147);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(1044))
            {
            case -135:
                state = -24;
                continue;
            case -134:
                // Values at or above this looked-up bound skip the formatting stage and go
                // straight to gpqfgr.sudgpo.
                if (value >= (ulong)gpqfnm.wbdrwz(619))
                {
                    return gpqfgr.sudgpo(value, text, context, out result);
                }
                state = -22;
                continue;
            case -133:
                if (value % (ulong)gpqfnm.wbdrwz(620) < (ulong)gpqfnm.wbdrwz(28))
                {
                    state = gpqfnt.wbdryt(146);
                    continue;
                }
                break;
            case -132:
                value ^= (ulong)gpqfnm.wbdrwz(621);
                break;
            default:
                state = gpqfaq.vtueku(147);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(305);
        int step = IronXL.Range.ucnvql(97);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(890))
            {
            case -144:
                // The count is the number of characters in checksum's decimal text, including a
                // minus sign when it is negative, plus the length of the looked-up string. For
                // example, -4821 gives 5 characters, and with a 3-character string the total is 8.
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(25432)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgr.sudgpo(value, text, context, out result);
                }
                step = -7;
                continue;
            case -143:
                step = -4;
                continue;
            case -142:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = -8;
                continue;
            case -141:
                checksum = remainder.ToString(gpqfnl.wbdrww(25414)).GetHashCode();
                step = -3;
                continue;
            case -140:
                // string.Format puts value into the format's placeholders. A null format throws
                // ArgumentNullException, and a malformed one throws FormatException.
                result = string.Format(gpqfnl.wbdrww(25401), value);
                step = -1;
                continue;
            case -139:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = IronXL.Range.ucnvql(97);
                continue;
            }
        }
    }
}
