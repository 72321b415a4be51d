/*
 * Step one of thirteen chained Evaluate methods. It reduces value modulo a looked-up divisor and
 * runs a state loop that may XOR value or flag it for forwarding. It then either returns a boolean
 * from a second state loop or passes value, text and context unchanged to CheckStep02.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep01 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // After this, value is below the divisor. A zero divisor would throw
        // DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(641);
        int state = kxeebk.xlhhvs(45);
        bool forward = false;
        while (true) {
            // The state is XORed with a fixed key at the top of each pass, so a literal assigned
            // in a case only selects the next case after that XOR. A break inside the switch also
            // leaves the loop, through the break after it.
            state ^= kxeebk.xlhhvs(53);
            switch (state) {
            case 41:
                if (value % (ulong) kxeebk.xlhhvs(643) < (ulong) kxeebk.xlhhvs(45)) {
                    state = 10;
                    continue;
                }
                break;
            case 42:
                // A value at or above this threshold skips the second loop and goes straight to
                // CheckStep02.
                if (value >= (ulong) kxeebk.xlhhvs(642)) {
                    forward = true;
                    break;
                }
                state = kxeebk.xlhhvs(43);
                continue;
            case 43:
                state = 13;
                continue;
            case 44:
                // This case ends the loop with forward still false, so the XORed value goes into
                // the second loop rather than to the threshold test.
                value ^= (ulong) kxeebk.xlhhvs(406);
                break;
            default:
                // A state that matches no case restarts from the start value, and the next pass
                // XORs it again.
                state = kxeebk.xlhhvs(45);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(644);
            int step = kxeebk.xlhhvs(48);
            while (true) {
                step ^= kxeebk.xlhhvs(1067);
                switch (step) {
                case 47:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 22;
                    continue;
                case 48:
                    result = string.Format(kxeebj.xlhhvp(26416), value);
                    step = 13;
                    continue;
                case 49:
                    // The count is the length of the hash text plus a looked-up suffix. An int
                    // prints as 1 to 11 characters ("0" to "-2147483648"). String hash codes can
                    // change between runs on .NET Core and later, so this count can change too.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(26401))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = kxeebk.xlhhvs(49);
                    continue;
                case 50:
                    step = 16;
                    continue;
                case 51:
                    hash = remainder.ToString(kxeebj.xlhhvp(26392)).GetHashCode();
                    step = 19;
                    continue;
                case 52:
                    // Returning here ends the chain early with true for any non-zero looked-up
                    // number.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(48);
                    continue;
                }
                break;
            }
        }
        // CheckStep02 first sets result to null, so any text formatted in this step never reaches
        // the caller.
        return CheckStep02.Evaluate(value, text, context, out result);
    }
}
