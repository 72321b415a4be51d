/*
 * Step three of the chain. Its state numbers are negative and its start state comes from xlhhvy
 * rather than xlhhvs. As in the other steps, it narrows value, may XOR it, and then either returns
 * early or forwards value, text and context to CheckStep04.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep03 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // Reducing here keeps value below the divisor for the threshold test. A zero divisor would
        // throw.
        value %= (ulong) kxeebk.xlhhvs(650);
        int state = kxeebk.xlhhvy(13);
        bool forward = false;
        while (true) {
            // All case labels are negative, so a case is reached only when this XOR gives a
            // negative state. Any other state goes to default and restarts from the xlhhvy start
            // value.
            state ^= kxeebk.xlhhvs(16);
            switch (state) {
            case -45:
                // Reaching the threshold sets forward, which sends value to CheckStep04 without
                // running the second loop.
                if (value >= (ulong) kxeebk.xlhhvs(651)) {
                    forward = true;
                    break;
                }
                state = -12;
                continue;
            case -44:
                if (value % (ulong) kxeebk.xlhhvs(652) < (ulong) kxeebk.xlhhvs(8)) {
                    state = -10;
                    continue;
                }
                break;
            case -43:
                // The next state comes from tafrfk rather than a literal, and it is XORed again at
                // the top of the loop.
                state = IronXL.DataValidations.DataValidation.tafrfk(4);
                continue;
            case -42:
                // The XOR leaves the loop with forward false, so the changed value is used for
                // remainder and formatting below.
                value ^= (ulong) kxeebk.xlhhvs(639);
                break;
            default:
                state = kxeebk.xlhhvy(13);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(653);
            int step = kxeebk.xlhhvs(38);
            while (true) {
                step ^= kxeebk.xlhhvs(31);
                switch (step) {
                case 43:
                    result = string.Format(kxeebj.xlhhvp(26621), value);
                    step = 10;
                    continue;
                case 44:
                    // The count is the hash's decimal length (1 to 11 characters) plus the
                    // suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(26587))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = kxeebk.xlhhvs(43);
                    continue;
                case 45:
                    hash = remainder.ToString(kxeebj.xlhhvp(26570)).GetHashCode();
                    step = 8;
                    continue;
                case 46:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 20;
                    continue;
                case 47:
                    step = 11;
                    continue;
                case 48:
                    // This return ends the chain here, giving true only for a non-zero lookup.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(38);
                    continue;
                }
                break;
            }
        }
        // CheckStep04 sets result to null on entry, so the caller sees only what later steps
        // produce.
        return CheckStep04.Evaluate(value, text, context, out result);
    }
}
