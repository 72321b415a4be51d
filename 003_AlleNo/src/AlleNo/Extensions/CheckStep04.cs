/*
 * Step four of the chain: it bounds value, walks a state loop with negative labels, and either
 * returns a boolean early or forwards value, text and context to CheckStep05. The text and context
 * arguments are never read here; they only travel down the chain.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep04 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // After this, value is smaller than the looked-up divisor. A zero divisor raises
        // DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(654);
        int state = kxeebk.xlhhvy(2);
        bool forward = false;
        while (true) {
            // A break in any case leaves the while loop, because of the break after the switch;
            // continue re-enters it with a new XOR.
            state ^= kxeebk.xlhhvs(16);
            switch (state) {
            case -43:
                if (value % (ulong) kxeebk.xlhhvs(656) < (ulong) kxeebk.xlhhvs(8)) {
                    // The jump target comes from suuvst and is XORed on the next pass before it
                    // selects a case.
                    state = IronXL.Layout.NamespaceDoc.suuvst(27);
                    continue;
                }
                break;
            case -42:
                // At or above this threshold, the second loop is skipped and CheckStep05 gets
                // value directly.
                if (value >= (ulong) kxeebk.xlhhvs(655)) {
                    forward = true;
                    break;
                }
                state = -11;
                continue;
            case -41:
                state = -9;
                continue;
            case -40:
                value ^= (ulong) kxeebk.xlhhvs(657);
                break;
            default:
                state = kxeebk.xlhhvy(2);
                continue;
            }
            break;
        }
        if (!forward) {
            // The remainder is fixed here, before the step loop, so later cases all format the
            // same number.
            ulong remainder = value % (ulong) kxeebk.xlhhvs(658);
            int step = kxeebk.xlhhvs(34);
            while (true) {
                step ^= kxeebk.xlhhvs(979);
                switch (step) {
                case 39:
                    step = 4;
                    continue;
                case 40:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 15;
                    continue;
                case 41:
                    hash = remainder.ToString(kxeebj.xlhhvp(26542)).GetHashCode();
                    step = 9;
                    continue;
                case 42:
                    // The hash text runs from 1 to 11 characters; the suffix adds its own length
                    // to the count.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(26540))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 8;
                    continue;
                case 43:
                    result = string.Format(kxeebj.xlhhvp(26534), value);
                    step = kxeebk.xlhhvs(37);
                    continue;
                case 44:
                    // This is the only return inside this step that does not go through
                    // CheckStep05.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(34);
                    continue;
                }
                break;
            }
        }
        // Since CheckStep05 starts with result = null, a string formatted above is discarded.
        return CheckStep05.Evaluate(value, text, context, out result);
    }
}
