/*
 * Step two of the chain, with the same layout as step one but its own divisors, keys and format
 * lookups. It narrows value, may XOR it, and then either returns a boolean from its second loop or
 * hands value, text and context to CheckStep03.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep02 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The modulo bounds value below the divisor before any comparison. A zero divisor throws
        // DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(645);
        int state = kxeebk.xlhhvs(1);
        bool forward = false;
        while (true) {
            // Every pass XORs the state before dispatch. A break in a case exits both the switch
            // and the while loop.
            state ^= kxeebk.xlhhvs(52);
            switch (state) {
            case 35:
                // When value modulo this number is below the bound, the state jumps on; otherwise
                // the loop ends with forward still false.
                if (value % (ulong) kxeebk.xlhhvs(647) < (ulong) kxeebk.xlhhvs(6)) {
                    state = 3;
                    continue;
                }
                break;
            case 36:
                // Values at or past this threshold bypass the second loop and go to CheckStep03.
                if (value >= (ulong) kxeebk.xlhhvs(646)) {
                    forward = true;
                    break;
                }
                state = 6;
                continue;
            case 37:
                state = kxeebk.xlhhvs(0);
                continue;
            case 38:
                value ^= (ulong) kxeebk.xlhhvs(648);
                break;
            default:
                state = kxeebk.xlhhvs(1);
                continue;
            }
            break;
        }
        if (!forward) {
            // Only values below the threshold get here. The remainder is taken before any case
            // runs, so it reflects any XOR applied earlier.
            ulong remainder = value % (ulong) kxeebk.xlhhvs(649);
            int step = kxeebk.xlhhvs(46);
            while (true) {
                step ^= kxeebk.xlhhvs(31);
                switch (step) {
                case 38:
                    result = string.Format(kxeebj.xlhhvp(26390), value);
                    step = 13;
                    continue;
                case 39:
                    // The hash text is 1 to 11 characters long, and the whole count also includes
                    // the suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(26374))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 2;
                    continue;
                case 40:
                    step = 12;
                    continue;
                case 41:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = kxeebk.xlhhvs(43);
                    continue;
                case 42:
                    hash = remainder.ToString(kxeebj.xlhhvp(26369)).GetHashCode();
                    step = 3;
                    continue;
                case 43:
                    // An early return here stops the chain with true only when the looked-up
                    // number is non-zero.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(46);
                    continue;
                }
                break;
            }
        }
        // CheckStep03 resets result to null first, so its own output replaces anything formatted
        // here.
        return CheckStep03.Evaluate(value, text, context, out result);
    }
}
