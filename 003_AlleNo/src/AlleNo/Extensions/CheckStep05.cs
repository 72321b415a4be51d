/*
 * Step five of the chain. It reduces value, runs a negative-numbered state loop that may XOR value
 * or flag it for forwarding, and runs a second loop whose start state comes from suuvst. It either
 * returns a boolean there or passes value, text and context to CheckStep06.
 */
#nullable disable
namespace AlleNo.Extensions;

using System;
using System.Linq;

internal static class CheckStep05 {
    
    internal static bool Evaluate(ulong value, string text, kxedzo context, out string result) {
        result = null;
        int hash = 0;
        // The modulo leaves value below the divisor for the tests that follow. A divisor of zero
        // throws.
        value %= (ulong) kxeebk.xlhhvs(659);
        int state = kxeebk.xlhhvy(11);
        bool forward = false;
        while (true) {
            // The key is applied on each pass, so literal next-states such as -4 or -15 only pick
            // a case after being XORed.
            state ^= kxeebk.xlhhvs(31);
            switch (state) {
            case -43:
                if (value % (ulong) kxeebk.xlhhvs(661) < (ulong) kxeebk.xlhhvs(5)) {
                    state = -4;
                    continue;
                }
                break;
            case -42:
                // A value at or past this threshold skips straight to CheckStep06 with forward
                // set.
                if (value >= (ulong) kxeebk.xlhhvs(660)) {
                    forward = true;
                    break;
                }
                state = -15;
                continue;
            case -41:
                state = kxeebk.xlhhvy(13);
                continue;
            case -40:
                // This XOR leaves the loop without setting forward, so the changed value enters
                // the second loop.
                value ^= (ulong) kxeebk.xlhhvs(662);
                break;
            default:
                state = kxeebk.xlhhvy(11);
                continue;
            }
            break;
        }
        if (!forward) {
            ulong remainder = value % (ulong) kxeebk.xlhhvs(663);
            // Like the first loop, this one starts from a looked-up value and resets to it for
            // unmatched states.
            int step = IronXL.Layout.NamespaceDoc.suuvst(28);
            while (true) {
                step ^= kxeebk.xlhhvs(54);
                switch (step) {
                case -34:
                    step = kxeebk.xlhhvy(6);
                    continue;
                case -33:
                    // The count covers the hash text (1 to 11 characters) plus the suffix.
                    if (Enumerable.ToArray(string.Concat(hash.ToString(), kxeebj.xlhhvp(25727))).Count() >= kxeebk.xlhhvs(6)) {
                        break;
                    }
                    step = -58;
                    continue;
                case -32:
                    hash = remainder.ToString(kxeebj.xlhhvp(25718)).GetHashCode();
                    step = -8;
                    continue;
                case -31:
                    result = string.Format(kxeebj.xlhhvp(25716), value);
                    step = -59;
                    continue;
                case -30:
                    result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                    step = -60;
                    continue;
                case -29:
                    // The early return yields true only for a non-zero looked-up number.
                    return kxeebk.xlhhvs(0) != 0;
                default:
                    step = IronXL.Layout.NamespaceDoc.suuvst(28);
                    continue;
                }
                break;
            }
        }
        // CheckStep06 nulls result on entry, so any value formatted here is replaced.
        return CheckStep06.Evaluate(value, text, context, out result);
    }
}
