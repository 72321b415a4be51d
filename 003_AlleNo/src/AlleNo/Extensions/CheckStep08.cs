/*
 * Step eight of the chain. Its first state loop uses positive labels and its second uses negative
 * ones, started from xlhhvy. It either returns a boolean from the second loop or passes value,
 * text and context to CheckStep09.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep08 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // After the modulo, value is less than the divisor. A divisor of zero throws
        // DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(674);
        int state = kxeebk.xlhhvs(38);
        bool forward = false;
        while (true) {
            // The XOR is applied on every pass, so the case reached depends on both the assigned
            // state and this key.
            state ^= kxeebk.xlhhvs(17);
            switch (state) {
            case 39:
                state = 6;
                continue;
            case 40:
                // At or beyond the threshold, forward is set and the second loop is skipped.
                if (value >= (ulong) kxeebk.xlhhvs(675)) {
                    forward = true;
                    break;
                }
                state = kxeebk.xlhhvs(18);
                continue;
            case 41:
                if (value % (ulong) kxeebk.xlhhvs(676) < (ulong) kxeebk.xlhhvs(5)) {
                    state = 11;
                    continue;
                }
                break;
            case 42:
                // The XOR finishes the loop without setting forward, so the altered value reaches
                // the second loop.
                value ^= (ulong) kxeebk.xlhhvs(677);
                break;
            default:
                state = kxeebk.xlhhvs(38);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(678);
            // The negative labels below are reached only when the XOR of this start value and key
            // is negative; other results reset to this start.
            int step = kxeebk.xlhhvy(2);
            while (true) {
                step ^= kxeebk.xlhhvs(519);
                switch (step) {
                case -41:
                    // The count covers the hash text (1 to 11 characters) and the looked-up
                    // suffix.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25829))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = -11;
                    continue;
                case -40:
                    step = -12;
                    continue;
                case -39:
                    result = string.Format(kxeebj.xlhhvp(25820), value);
                    step = -9;
                    continue;
                case -38:
                    hash = remainder.ToString(kxeebj.xlhhvp(25805)).GetHashCode();
                    step = -5;
                    continue;
                case -37:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = kxeebk.xlhhvy(8);
                    continue;
                case -36:
                    // Returning here stops the chain; the value is true only for a non-zero
                    // lookup.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvy(2);
                    continue;
                }
                break;
            }
        }
        // CheckStep09 sets result to null on entry, so formatted text from here is lost.
        return CheckStep09.Evaluate(value, text, context, out result);
    }
}
