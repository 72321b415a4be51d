/*
 * Step nine of the chain. It reduces value, runs a negative-label state loop started from tafrfk,
 * and may XOR value or flag it for forwarding. It then either returns a boolean from its second
 * loop or forwards value, text and context to CheckStep10.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep09 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // Value ends up below the looked-up divisor. A zero divisor throws.
        value %= (ulong) kxeebk.xlhhvs(679);
        int state = IronXL.DataValidations.DataValidation.tafrfk(14);
        bool forward = false;
        while (true) {
            // The state is XORed with this key at the top of every pass. A break inside the switch
            // also ends the while loop.
            state ^= kxeebk.xlhhvs(57);
            switch (state) {
            case -44:
                // A value meeting this threshold sets forward and skips straight to CheckStep10.
                if (value >= (ulong) kxeebk.xlhhvs(680)) {
                    forward = true;
                    break;
                }
                state = -5;
                continue;
            case -43:
                // When value modulo this number is under the bound, the state moves on; otherwise
                // the loop ends with forward false.
                if (value % (ulong) kxeebk.xlhhvs(681) < (ulong) kxeebk.xlhhvs(7)) {
                    state = -7;
                    continue;
                }
                break;
            case -42:
                state = -8;
                continue;
            case -41:
                value ^= (ulong) kxeebk.xlhhvs(682);
                break;
            default:
                state = IronXL.DataValidations.DataValidation.tafrfk(14);
                continue;
            }
            break;
        }
        if (!forward) {
            // This is computed once, before the step loop, so it reflects any XOR made in the
            // first loop.
            ulong remainder = value % (ulong) kxeebk.xlhhvs(683);
            int step = kxeebk.xlhhvs(44);
            while (true) {
                step ^= kxeebk.xlhhvs(31);
                switch (step) {
                case 35:
                    hash = remainder.ToString(kxeebj.xlhhvp(25777)).GetHashCode();
                    step = 3;
                    continue;
                case 36:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 12;
                    continue;
                case 37:
                    step = 1;
                    continue;
                case 38:
                    result = string.Format(kxeebj.xlhhvp(25775), value);
                    step = 0;
                    continue;
                case 39:
                    // The count is the hash text's 1 to 11 characters plus the suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25759))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 2;
                    continue;
                case 40:
                    // This return ends the chain early, yielding true only if the lookup is
                    // non-zero.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(44);
                    continue;
                }
                break;
            }
        }
        // CheckStep10 assigns null to result first, so text formatted here does not reach the
        // caller.
        return CheckStep10.Evaluate(value, text, context, out result);
    }
}
