/*
 * Runs the seed through a classifying loop and, when needed, a hashing loop before forwarding it
 * to xlirif.hnqloo. The classifying loop reads the seed after an initial modulo. Its outcome
 * decides whether the second loop runs and whether the seed is XORed before that loop's remainder
 * is taken. A return in the second loop ends the call without forwarding.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirie {
    internal static void rwordq(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(794);
        int state = xliroj.ynfrlj(37);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(1053);
            switch (state) {
            case 55:
                if (seed >= (ulong)xliroj.ynfrlj(795)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 4;
                }
                break;
            case 56:
                state = 5;
                break;
            case 57:
                if (seed % (ulong)xliroj.ynfrlj(189) >= (ulong)xliroj.ynfrlj(7)) {
                    resolved = true;
                } else {
                    state = xliroj.ynfrlj(12);
                }
                break;
            case 58:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(37);
                break;
            }
        }
        if (!passed) {
            // Scrambling happens only when the scramble case ended the first loop, and the XORed
            // seed is the one forwarded to hnqloo.
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(796);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(797);
            int step = xlirnu.flvafw(18);
            while (!passed) {
                step ^= xliroj.ynfrlj(1076);
                switch (step) {
                case -55:
                    // The remainder is turned into text with a format string from xliroi and that
                    // text is hashed, so the hash follows the formatted form.
                    hash = remainder.ToString(xliroi.ynfrlg(28456)).GetHashCode();
                    step = -2;
                    break;
                case -54:
                    step = -1;
                    break;
                case -53:
                    if ((hash.ToString() + xliroi.ynfrlg(28448)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = -7;
                    }
                    break;
                case -52:
                    return;
                default:
                    step = xlirnu.flvafw(18);
                    break;
                }
            }
        }
        xlirif.hnqloo(seed, key, context);
    }
}
