/*
 * Reduces a ulong by a looked-up modulus and steers it through two switch-driven state loops. Each
 * loop either forwards value, text and context to gpqfgp.agonss or formats value into result and
 * returns a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgo
{
    internal static bool ueloov(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        // If this lookup returns zero, the modulo throws DivideByZeroException. Otherwise value
        // ends below the modulus before any test runs.
        value %= (ulong)gpqfnm.wbdrwz(610);
        int state = gpqfnt.wbdryt(142);
        while (true)
        {
            // The compound XOR rewrites state on every pass, so a case that sets state to s is
            // matched next time as s XOR the key. A result that matches no case falls to default,
            // which restarts from the start value.
            switch (state ^= gpqfnm.wbdrwz(1099))
            {
            case -138:
                if (value % (ulong)gpqfnm.wbdrwz(612) < (ulong)gpqfnm.wbdrwz(28))
                {
                    state = -19;
                    continue;
                }
                break;
            case -137:
                state = -29;
                continue;
            case -136:
                if (value < (ulong)gpqfnm.wbdrwz(611))
                {
                    state = -30;
                    continue;
                }
                // Returning here skips the formatting loop, so result then holds whatever agonss
                // assigns.
                return gpqfgp.agonss(value, text, context, out result);
            case -135:
                value ^= (ulong)gpqfnm.wbdrwz(613);
                break;
            default:
                state = gpqfnt.wbdryt(142);
                continue;
            }
            break;
        }
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(212);
        int step = gpqfnm.wbdrwz(7);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1089))
            {
            case 136:
                // This count test is the only way out of the second loop other than the final
                // return, because none of its cases break.
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(25565)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgp.agonss(value, text, context, out result);
                }
                step = 2;
                continue;
            case 137:
                step = 1;
                continue;
            case 138:
                result = string.Format(gpqfnl.wbdrww(25540), value);
                step = 3;
                continue;
            case 139:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 5;
                continue;
            case 140:
                checksum = remainder.ToString(gpqfnl.wbdrww(25527)).GetHashCode();
                step = 0;
                continue;
            case 141:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(7);
                continue;
            }
        }
    }
}
