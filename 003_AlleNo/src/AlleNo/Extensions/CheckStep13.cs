/*
 * Final step of the thirteen chained Evaluate methods. It reduces value, runs an XOR-driven state
 * loop that may change value or flag it, and either returns a boolean from its second loop or
 * hands value, text and context to kxeduv.pjhqqs. It uses the same layout as the twelve steps
 * before it.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep13 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The modulo keeps value under the divisor. A zero divisor would throw.
        value %= (ulong) kxeebk.xlhhvs(696);
        int state = IronXL.DataValidations.DataValidation.tafrfk(14);
        bool forward = false;
        while (true) {
            // Every pass XORs the state with this key; only negative results match a case here.
            state ^= kxeebk.xlhhvs(979);
            switch (state) {
            case -40:
                state = -5;
                continue;
            case -39:
                // A value at or past this threshold skips the second loop and goes to
                // kxeduv.pjhqqs.
                if (value >= (ulong) kxeebk.xlhhvs(697)) {
                    forward = true;
                    break;
                }
                state = -7;
                continue;
            case -38:
                if (value % (ulong) kxeebk.xlhhvs(698) < (ulong) kxeebk.xlhhvs(4)) {
                    // The jump target comes from suuvst and is XORed again before it picks a case.
                    state = IronXL.Layout.NamespaceDoc.suuvst(27);
                    continue;
                }
                break;
            case -37:
                // This ends the loop with forward false, so the XORed value is used below.
                value ^= (ulong) kxeebk.xlhhvs(699);
                break;
            default:
                state = IronXL.DataValidations.DataValidation.tafrfk(14);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(700);
            int step = kxeebk.xlhhvs(43);
            while (true) {
                step ^= kxeebk.xlhhvs(519);
                switch (step) {
                case 32:
                    // The count is the hash text's 1 to 11 characters plus the suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(26100))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 8;
                    continue;
                case 33:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 9;
                    continue;
                case 34:
                    step = 14;
                    continue;
                case 35:
                    hash = remainder.ToString(kxeebj.xlhhvp(26093)).GetHashCode();
                    step = kxeebk.xlhhvs(45);
                    continue;
                case 36:
                    result = string.Format(kxeebj.xlhhvp(26091), value);
                    step = 13;
                    continue;
                case 37:
                    // This early return yields true only when the lookup is non-zero.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(43);
                    continue;
                }
                break;
            }
        }
        // The boolean and out result returned by kxeduv.pjhqqs become this step's result, and so
        // the result of every earlier step that forwarded.
        return kxeduv.pjhqqs(value, text, context, out result);
    }
}
