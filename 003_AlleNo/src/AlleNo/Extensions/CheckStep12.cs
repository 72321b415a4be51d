/*
 * Step twelve of the chain. It reduces value, runs a state loop that may XOR value or mark it for
 * forwarding, then a second loop with negative labels started from tafrfk. It either returns a
 * boolean there or forwards value, text and context to CheckStep13.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep12 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // After the modulo, value is smaller than the divisor. A zero divisor throws
        // DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(693);
        int state = kxeebk.xlhhvs(46);
        bool forward = false;
        while (true) {
            // The state is XORed before each dispatch. A break in the switch ends the loop, and
            // continue goes round again.
            state ^= kxeebk.xlhhvs(536);
            switch (state) {
            case 38:
                state = 15;
                continue;
            case 39:
                // A value at or above this threshold is sent to CheckStep13 without running the
                // second loop.
                if (value >= (ulong) kxeebk.xlhhvs(694)) {
                    forward = true;
                    break;
                }
                state = kxeebk.xlhhvs(1);
                continue;
            case 40:
                if (value % (ulong) kxeebk.xlhhvs(678) < (ulong) kxeebk.xlhhvs(6)) {
                    state = 0;
                    continue;
                }
                break;
            case 41:
                // This XOR exits the loop with forward false, so the changed value is what the
                // second loop formats.
                value ^= (ulong) kxeebk.xlhhvs(695);
                break;
            default:
                state = kxeebk.xlhhvs(46);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(475);
            // Only states that come out negative after the XOR reach a case below; any other state
            // restarts from this tafrfk value.
            int step = IronXL.DataValidations.DataValidation.tafrfk(4);
            while (true) {
                step ^= kxeebk.xlhhvs(979);
                switch (step) {
                case -45:
                    result = string.Format(kxeebj.xlhhvp(25881), value);
                    step = -10;
                    continue;
                case -44:
                    step = -9;
                    continue;
                case -43:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = -5;
                    continue;
                case -42:
                    hash = remainder.ToString(kxeebj.xlhhvp(25860)).GetHashCode();
                    step = -12;
                    continue;
                case -41:
                    // The count is the hash's 1 to 11 characters plus the suffix.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25858))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = kxeebk.xlhhvy(8);
                    continue;
                case -40:
                    // Returning here stops the chain; the result is true only for a non-zero
                    // lookup.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = IronXL.DataValidations.DataValidation.tafrfk(4);
                    continue;
                }
                break;
            }
        }
        // CheckStep13 begins with result = null, so text formatted in this step is overwritten.
        return CheckStep13.Evaluate(value, text, context, out result);
    }
}
