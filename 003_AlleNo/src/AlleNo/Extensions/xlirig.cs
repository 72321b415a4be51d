/*
 * Takes a seed, key and context, may transform the seed, and hands all three to xlirih.syvxdj
 * unless its second loop returns first. The seed is reduced by modulo and classified by a first
 * loop whose state starts from xlirnu.flvafw and is XORed each pass. If the seed is not accepted
 * there, it is optionally XORed and put through a remainder hash and length test.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirig {
    internal static void qdkbmx(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(802);
        int state = xlirnu.flvafw(32);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(1074);
            switch (state) {
            case -49:
                // Meeting the threshold marks the seed passed, which skips the whole second stage.
                // Below it, the loop moves on through a literal state.
                if (seed >= (ulong)xliroj.ynfrlj(803)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = -23;
                }
                break;
            case -48:
                state = -24;
                break;
            case -47:
                if (seed % (ulong)xliroj.ynfrlj(344) >= (ulong)xliroj.ynfrlj(4)) {
                    resolved = true;
                } else {
                    state = -22;
                }
                break;
            case -46:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xlirnu.flvafw(32);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(804);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(805);
            int step = xliras.kyrnxr(28);
            while (!passed) {
                step ^= xliroj.ynfrlj(1016);
                switch (step) {
                case -62:
                    if ((hash.ToString() + xliroi.ynfrlg(28458)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = -9;
                    }
                    break;
                case -61:
                    step = -15;
                    break;
                case -60:
                    // The hash goes into a local shared with the length-test case, which reads it
                    // on a later pass of the same loop.
                    hash = remainder.ToString(xliroi.ynfrlg(28441)).GetHashCode();
                    step = -16;
                    break;
                case -59:
                    return;
                default:
                    step = xliras.kyrnxr(28);
                    break;
                }
            }
        }
        xlirih.syvxdj(seed, key, context);
    }
}
