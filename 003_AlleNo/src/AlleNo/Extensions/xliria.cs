/*
 * Reduces the seed by modulo, classifies it in a first loop, and may run a second loop before
 * forwarding the seed to xlirib.cuimqs. Only a passed result from the first loop lets the seed
 * skip the second loop. There the seed may be XORed and its remainder hashed, and the method
 * either goes on to the forward call or returns, which stops the chain here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xliria {
    internal static void pgolsf(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(780);
        int state = xliroj.ynfrlj(8);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(932);
            switch (state) {
            case 60:
                state = 7;
                break;
            case 61:
                // Resolving here leaves scramble false, so the seed enters the second loop without
                // the XOR. The else branch stores a literal that the next XOR turns into another
                // case.
                if (seed % (ulong)xliroj.ynfrlj(782) >= (ulong)xliroj.ynfrlj(4)) {
                    resolved = true;
                } else {
                    state = xliroj.ynfrlj(7);
                }
                break;
            case 62:
                if (seed >= (ulong)xliroj.ynfrlj(781)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 6;
                }
                break;
            case 63:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(8);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(138);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(620);
            int step = xlirnu.flvafw(27);
            while (!passed) {
                step ^= xliroj.ynfrlj(26);
                switch (step) {
                case -57:
                    hash = remainder.ToString(xliroi.ynfrlg(28366)).GetHashCode();
                    step = -14;
                    break;
                case -56:
                    if ((hash.ToString() + xliroi.ynfrlg(28360)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirnu.flvafw(25);
                    }
                    break;
                case -55:
                    step = -13;
                    break;
                case -54:
                    // Returning skips cuimqs and every method after it, since the forward call is
                    // the only way onward.
                    return;
                default:
                    step = xlirnu.flvafw(27);
                    break;
                }
            }
        }
        xlirib.cuimqs(seed, key, context);
    }
}
