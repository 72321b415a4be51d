/*
 * Step seven of the chain: it narrows value, may XOR it or mark it for forwarding inside a state
 * loop, and then either returns a boolean from a second loop or passes value, text and context to
 * CheckStep08. The text and context arguments are passed along but never read here.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep07 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The remainder of value stays below the divisor. A zero divisor throws.
        value %= (ulong) kxeebk.xlhhvs(669);
        int state = kxeebk.xlhhvs(34);
        bool forward = false;
        while (true) {
            // Each pass XORs the state with this key. A case's break exits the while through the
            // break after the switch.
            state ^= kxeebk.xlhhvs(17);
            switch (state) {
            case 41:
                state = 8;
                continue;
            case 42:
                // Passing this modulo test jumps to another state; failing it ends the loop with
                // forward false.
                if (value % (ulong) kxeebk.xlhhvs(671) < (ulong) kxeebk.xlhhvs(4)) {
                    state = 13;
                    continue;
                }
                break;
            case 43:
                // A value at or over the threshold goes directly to CheckStep08.
                if (value >= (ulong) kxeebk.xlhhvs(670)) {
                    forward = true;
                    break;
                }
                state = kxeebk.xlhhvs(37);
                continue;
            case 44:
                // After this XOR, the loop ends and the second loop uses the new value.
                value ^= (ulong) kxeebk.xlhhvs(672);
                break;
            default:
                state = kxeebk.xlhhvs(34);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(673);
            int step = kxeebk.xlhhvs(4);
            while (true) {
                step ^= kxeebk.xlhhvs(1080);
                switch (step) {
                case 43:
                    // The count is 1 to 11 characters of hash text plus the suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25623))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 7;
                    continue;
                case 44:
                    hash = remainder.ToString(kxeebj.xlhhvp(25614)).GetHashCode();
                    step = 1;
                    continue;
                case 45:
                    result = string.Format(kxeebj.xlhhvp(25612), value);
                    step = kxeebk.xlhhvs(8);
                    continue;
                case 46:
                    step = 4;
                    continue;
                case 47:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 26;
                    continue;
                case 48:
                    // An early return gives true only for a non-zero looked-up value.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(4);
                    continue;
                }
                break;
            }
        }
        // CheckStep08 resets result to null before doing anything, so it replaces this step's
        // output.
        return CheckStep08.Evaluate(value, text, context, out result);
    }
}
