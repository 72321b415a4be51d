/*
 * Step ten of the chain. It narrows value, runs a state loop that may XOR it or set forward, and
 * then either returns early from a second loop or hands value, text and context to CheckStep11.
 * The text and context arguments only pass through to the next step.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep10 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The modulo leaves value below the divisor for the comparisons below. A zero divisor
        // throws DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(684);
        int state = kxeebk.xlhhvs(37);
        bool forward = false;
        while (true) {
            // Each iteration XORs the state first, so literal next-states here take effect only
            // after that XOR.
            state ^= kxeebk.xlhhvs(56);
            switch (state) {
            case 36:
                state = 9;
                continue;
            case 37:
                if (value % (ulong) kxeebk.xlhhvs(686) < (ulong) kxeebk.xlhhvs(4)) {
                    state = 10;
                    continue;
                }
                break;
            case 38:
                // At or above this threshold, control skips the second loop and goes to
                // CheckStep11.
                if (value >= (ulong) kxeebk.xlhhvs(685)) {
                    forward = true;
                    break;
                }
                state = 8;
                continue;
            case 39:
                // This XOR exits the loop with forward false, so the second loop works on the
                // changed value.
                value ^= (ulong) kxeebk.xlhhvs(598);
                break;
            default:
                state = kxeebk.xlhhvs(37);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(687);
            int step = kxeebk.xlhhvs(1037);
            while (true) {
                step ^= kxeebk.xlhhvs(536);
                switch (step) {
                case 47:
                    // The count is the length of the hash text (1 to 11 characters) plus the
                    // suffix.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25743))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 26;
                    continue;
                case 48:
                    hash = remainder.ToString(kxeebj.xlhhvp(25975)).GetHashCode();
                    step = 6;
                    continue;
                case 49:
                    step = 24;
                    continue;
                case 50:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 29;
                    continue;
                case 51:
                    result = string.Format(kxeebj.xlhhvp(25973), value);
                    step = kxeebk.xlhhvs(500);
                    continue;
                case 52:
                    // This early return gives true only for a non-zero looked-up value.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(1037);
                    continue;
                }
                break;
            }
        }
        // CheckStep11 sets result to null on entry, so only later steps decide the caller's
        // result.
        return CheckStep11.Evaluate(value, text, context, out result);
    }
}
