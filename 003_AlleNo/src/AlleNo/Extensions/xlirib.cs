/*
 * Gates a seed before calling xliric.irkyjm with it, the key and the context. A first loop, keyed
 * by state XORed with a fixed value each pass, ends by marking the seed passed, by flagging it for
 * scrambling, or by neither. If the seed is not passed, a second loop hashes its remainder and
 * stops either by passing a length test or by returning without calling onward.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirib {
    internal static void cuimqs(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(783);
        int state = xliroj.ynfrlj(43);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(65);
            switch (state) {
            case 55:
                state = 6;
                break;
            case 56:
                if (seed >= (ulong)xliroj.ynfrlj(784)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 8;
                }
                break;
            case 57:
                if (seed % (ulong)xliroj.ynfrlj(627) >= (ulong)xliroj.ynfrlj(7)) {
                    resolved = true;
                } else {
                    state = 11;
                }
                break;
            case 58:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(43);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(785);
            }
            // The remainder is taken after any scramble, so the XOR above changes which remainder,
            // and so which hash, the length test sees.
            ulong remainder = seed % (ulong)xliroj.ynfrlj(510);
            int step = xlirnu.flvafw(27);
            while (!passed) {
                step ^= xliroj.ynfrlj(317);
                switch (step) {
                case -54:
                    hash = remainder.ToString(xliroi.ynfrlg(28337)).GetHashCode();
                    step = -4;
                    break;
                case -53:
                    // Passes once the printed hash plus a fixed string reaches a length from
                    // xliroj. A failing test stores a new step and the loop continues.
                    if ((hash.ToString() + xliroi.ynfrlg(28328)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirld.htyawf(51);
                    }
                    break;
                case -52:
                    step = -5;
                    break;
                case -51:
                    return;
                default:
                    step = xlirnu.flvafw(27);
                    break;
                }
            }
        }
        xliric.irkyjm(seed, key, context);
    }
}
