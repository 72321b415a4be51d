/*
 * Reduces a seed, classifies it, optionally scrambles and hashes it, then hands it with key and
 * context to xlirim.xqkbar unless a return ends the method first. Both loops start from xliroj
 * values and XOR their selector with a fixed value on every pass. Unmatched selectors fall back to
 * the start value, so each loop runs until a case sets its exit flag or, in the second loop,
 * returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xliril {
    internal static void ihirwy(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(823);
        int state = xliroj.ynfrlj(12);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(1016);
            switch (state) {
            case 51:
                if (seed % (ulong)xliroj.ynfrlj(824) >= (ulong)xliroj.ynfrlj(12)) {
                    resolved = true;
                } else {
                    state = 4;
                }
                break;
            case 52:
                state = 6;
                break;
            case 53:
                // Accepting here bypasses the remainder, hash and scramble steps, so the forwarded
                // seed is just the reduced value.
                if (seed >= (ulong)xliroj.ynfrlj(646)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 1;
                }
                break;
            case 54:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(12);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(825);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(826);
            int step = xliroj.ynfrlj(0);
            while (!passed) {
                step ^= xliroj.ynfrlj(317);
                switch (step) {
                case 53:
                    step = 2;
                    break;
                case 54:
                    // hash still holds 0 if this case runs before the hashing case, giving the
                    // one-character string "0" before the fixed suffix.
                    if ((hash.ToString() + xliroi.ynfrlg(28654)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = 15;
                    }
                    break;
                case 55:
                    hash = remainder.ToString(xliroi.ynfrlg(28636)).GetHashCode();
                    step = xliroj.ynfrlj(1);
                    break;
                case 56:
                    return;
                default:
                    step = xliroj.ynfrlj(0);
                    break;
                }
            }
        }
        xlirim.xqkbar(seed, key, context);
    }
}
