/*
 * Step eleven of the chain. It takes value modulo a looked-up divisor, steps through an XOR-driven
 * state loop that may change value or flag it, and then either returns a boolean from a second
 * loop or passes value, text and context on to CheckStep12.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep11 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // Value is now below the divisor. A zero divisor would raise DivideByZeroException.
        value %= (ulong) kxeebk.xlhhvs(688);
        int state = kxeebk.xlhhvs(33);
        bool forward = false;
        while (true) {
            // The key is XORed into the state every pass. A break from any case leaves the loop
            // through the break after the switch.
            state ^= kxeebk.xlhhvs(1080);
            switch (state) {
            case 39:
                // Reaching this threshold sets forward and bypasses the second loop.
                if (value >= (ulong) kxeebk.xlhhvs(689)) {
                    forward = true;
                    break;
                }
                state = 2;
                continue;
            case 40:
                if (value % (ulong) kxeebk.xlhhvs(690) < (ulong) kxeebk.xlhhvs(45)) {
                    state = 0;
                    continue;
                }
                break;
            case 41:
                state = 3;
                continue;
            case 42:
                // The XOR leaves forward false, so the new value is used for the remainder and
                // formatting.
                value ^= (ulong) kxeebk.xlhhvs(691);
                break;
            default:
                state = kxeebk.xlhhvs(33);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(692);
            int step = kxeebk.xlhhvs(46);
            while (true) {
                step ^= kxeebk.xlhhvs(17);
                switch (step) {
                case 47:
                    hash = remainder.ToString(kxeebj.xlhhvp(25947)).GetHashCode();
                    step = 16;
                    continue;
                case 48:
                    result = string.Format(kxeebj.xlhhvp(25926), value);
                    step = kxeebk.xlhhvs(50);
                    continue;
                case 49:
                    // The count is the hash's decimal length (1 to 11 characters) plus the
                    // suffix's length.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25911))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = 17;
                    continue;
                case 50:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = 21;
                    continue;
                case 51:
                    step = 18;
                    continue;
                case 52:
                    // A return from here ends the chain, with true only for a non-zero lookup.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = kxeebk.xlhhvs(46);
                    continue;
                }
                break;
            }
        }
        // CheckStep12 nulls result as it starts, so this step's formatted string is replaced.
        return CheckStep12.Evaluate(value, text, context, out result);
    }
}
