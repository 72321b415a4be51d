/*
 * Called by gpqfgo.ueloov, this method bounds value by its own looked-up modulus and runs two
 * keyed state loops. Each loop either hands value, text and context on to gpqfgq.qgujrv or formats
 * value into result and returns a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgp
{
    internal static bool agonss(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(614);
        int state = gpqfnm.wbdrwz(748);
        while (true)
        {
            // Each case is chosen by state XOR the key, and the key is applied again on every
            // pass, so the literal a case stores only leads to a named case when that literal XOR
            // the key matches one.
            switch (state ^= gpqfnm.wbdrwz(1097))
            {
            case 141:
                if (value % (ulong)gpqfnm.wbdrwz(616) < (ulong)gpqfnm.wbdrwz(11))
                {
                    state = 0;
                    continue;
                }
                break;
            case 142:
                if (value < (ulong)gpqfnm.wbdrwz(615))
                {
                    state = 29;
                    continue;
                }
                return gpqfgq.qgujrv(value, text, context, out result);
            case 143:
                state = 31;
                continue;
            case 144:
                // The first loop is left by break only here or after a failed remainder test in
                // case 141. This XOR changes value before both the remainder and the formatted
                // text are taken from it.
                value ^= (ulong)gpqfnm.wbdrwz(617);
                break;
            default:
                state = gpqfnm.wbdrwz(748);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(222);
        int step = gpqfnm.wbdrwz(1100);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(472))
            {
            case 143:
                result = string.Format(gpqfnl.wbdrww(25460), value);
                step = gpqfnm.wbdrwz(10);
                continue;
            case 144:
                // The formatted remainder is hashed as a string. String hash codes can differ
                // between process runs, so the count test below need not give the same answer from
                // run to run.
                checksum = remainder.ToString(gpqfnl.wbdrww(25450)).GetHashCode();
                step = 21;
                continue;
            case 145:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 19;
                continue;
            case 146:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(25452)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgq.qgujrv(value, text, context, out result);
                }
                step = 8;
                continue;
            case 147:
                step = 20;
                continue;
            case 148:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(1100);
                continue;
            }
        }
    }
}
