/*
 * Gates a seed before calling xlirii.oriery. A first loop, driven by a state XORed with a fixed
 * value each pass, ends by accepting the reduced seed, by flagging an XOR scramble, or by neither.
 * For a seed not accepted, a second loop hashes its remainder and either accepts the seed or
 * returns before the forward call.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirih {
    internal static void syvxdj(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(806);
        int state = xliroj.ynfrlj(36);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(1076);
            switch (state) {
            case 56:
                if (seed >= (ulong)xliroj.ynfrlj(807)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 12;
                }
                break;
            case 57:
                if (seed % (ulong)xliroj.ynfrlj(558) >= (ulong)xliroj.ynfrlj(8)) {
                    resolved = true;
                } else {
                    state = 14;
                }
                break;
            case 58:
                state = 15;
                break;
            case 59:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(36);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(808);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(809);
            // Here the step cases carry positive labels, but the roles match: one case hashes, one
            // tests length, one only moves step on, one returns.
            int step = xliroj.ynfrlj(6);
            while (!passed) {
                step ^= xliroj.ynfrlj(1074);
                switch (step) {
                case 58:
                    if ((hash.ToString() + xliroi.ynfrlg(28443)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = 5;
                    }
                    break;
                case 59:
                    hash = remainder.ToString(xliroi.ynfrlg(28432)).GetHashCode();
                    step = 2;
                    break;
                case 60:
                    step = xliroj.ynfrlj(7);
                    break;
                case 61:
                    // Returning here skips the call to oriery, so the chain ends in this method.
                    return;
                default:
                    step = xliroj.ynfrlj(6);
                    break;
                }
            }
        }
        xlirii.oriery(seed, key, context);
    }
}
