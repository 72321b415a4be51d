/*
 * Step six of the chain. It takes value modulo a looked-up divisor, then runs a state loop whose
 * start and reset value come from tafrfk. It may XOR value or set forward, then either returns
 * early from a second loop or hands value, text and context to CheckStep07.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep06 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The reduction keeps value under the divisor, so the threshold test below sees a bounded
        // number. A zero divisor throws DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(664);
        int state = IronXL.DataValidations.DataValidation.tafrfk(14);
        bool forward = false;
        while (true) {
            // The state is XORed before each dispatch, and a break in the switch ends the loop.
            state ^= kxeebk.xlhhvs(52);
            switch (state) {
            case -34:
                if (value % (ulong) kxeebk.xlhhvs(666) < (ulong) kxeebk.xlhhvs(38)) {
                    state = -60;
                    continue;
                }
                break;
            case -33:
                // Meeting the threshold sets forward, and the second loop is then not run.
                if (value >= (ulong) kxeebk.xlhhvs(665)) {
                    forward = true;
                    break;
                }
                state = -5;
                continue;
            case -32:
                // This next state comes from kxeeav.tntbtr and still passes through the XOR before
                // it selects a case.
                state = kxeeav.tntbtr(40);
                continue;
            case -31:
                // The XOR ends the loop with forward false, so the altered value feeds the
                // remainder and the format call.
                value ^= (ulong) kxeebk.xlhhvs(667);
                break;
            default:
                state = IronXL.DataValidations.DataValidation.tafrfk(14);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(668);
            int step = kxeebk.xlhhvs(18);
            while (true) {
                step ^= kxeebk.xlhhvs(53);
                switch (step) {
                case 44:
                    // The count is the length of the hash's decimal text (1 to 11 characters) plus
                    // that of the suffix.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25675))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = kxeebk.xlhhvs(37);
                    continue;
                case 45:
                    result = string.Format(kxeebj.xlhhvp(25666), value);
                    step = 22;
                    continue;
                case 46:
                    hash = remainder.ToString(kxeebj.xlhhvp(25651)).GetHashCode();
                    step = 10;
                    continue;
                case 47:
                    step = 9;
                    continue;
                case 48:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 23;
                    continue;
                case 49:
                    // This exits the whole chain early; the result is true only when the lookup is
                    // non-zero.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(18);
                    continue;
                }
                break;
            }
        }
        // CheckStep07 begins by setting result to null, so the caller never sees this step's
        // formatted text.
        return CheckStep07.Evaluate(value, text, context, out result);
    }
}
