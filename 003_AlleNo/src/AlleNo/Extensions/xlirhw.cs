/*
 * Screens a seed through two switch-driven loops, then hands the seed, key and context to
 * xlirhx.qcwuyb and returns its result. The first loop accepts the reduced seed outright, leaves
 * it for the second stage, or flags it for an XOR scramble. For a seed not accepted there, the
 * second stage may scramble it, hash its remainder, format the out message, and either accept the
 * seed or return a constant result. Any message formatted here is replaced on the forward path,
 * because qcwuyb must assign its own out parameter.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirhw {
    internal static bool mnyker(ulong seed, string key, xlirmm context, out string message) {
        message = null;
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(771);
        int state = xliroj.ynfrlj(5);
        bool resolved = false;
        bool scramble = false;
        bool accepted = false;
        // Each pass XORs state with a fixed xliroj value and dispatches on the result. A value
        // with no case resets state to its start, so the loop ends only in a case that sets
        // resolved.
        while (!resolved) {
            state ^= xliroj.ynfrlj(932);
            switch (state) {
            case 57:
                if (seed >= (ulong)xliroj.ynfrlj(772)) {
                    accepted = true;
                    resolved = true;
                } else {
                    state = 0;
                }
                break;
            case 58:
                state = 1;
                break;
            case 59:
                if (seed % (ulong)xliroj.ynfrlj(773) >= (ulong)xliroj.ynfrlj(7)) {
                    resolved = true;
                } else {
                    state = 7;
                }
                break;
            case 60:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(5);
                break;
            }
        }
        // Skipped when the first loop accepted the seed, so an accepted seed reaches qcwuyb with
        // only the modulo applied.
        if (!accepted) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(774);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(67);
            int step = xlirnu.flvafw(32);
            while (!accepted) {
                step ^= xliroj.ynfrlj(552);
                switch (step) {
                case -58:
                    step = -8;
                    break;
                case -57:
                    // The test counts the printed hash plus a fixed string. An int prints as 1 to
                    // 11 characters (-2147483648 gives 11), so the sum depends on the hash value.
                    if ((hash.ToString() + xliroi.ynfrlg(28249)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        accepted = true;
                    } else {
                        step = -10;
                    }
                    break;
                case -56:
                    message = String.Format(xliroi.ynfrlg(28246), seed);
                    step = xlirld.htyawf(34);
                    break;
                case -55:
                    // On .NET Core and later, string.GetHashCode is randomized per process, so
                    // this hash and the length test that reads it can differ between runs.
                    hash = remainder.ToString(xliroi.ynfrlg(28222)).GetHashCode();
                    step = -7;
                    break;
                case -54:
                    message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                    step = -11;
                    break;
                case -53:
                    // Ends without calling qcwuyb. message keeps whatever this stage assigned,
                    // which is null unless the formatting case ran.
                    return xliroj.ynfrlj(0) != 0;
                default:
                    step = xlirnu.flvafw(32);
                    break;
                }
            }
        }
        return xlirhx.qcwuyb(seed, key, context, out message);
    }
}
