/*
 * Decides whether a seed moves on to xlirie.rwordq or the chain stops here. After a modulo, a
 * first loop dispatches on a state XORed with a fixed value each pass. It can accept the seed,
 * send it to a second loop, or send it there flagged for scrambling. The second loop hashes the
 * seed's remainder and either accepts it or returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirid {
    internal static void wgiull(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(790);
        int state = xliroj.ynfrlj(7);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(1074);
            switch (state) {
            case 60:
                if (seed >= (ulong)xliroj.ynfrlj(791)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 6;
                }
                break;
            case 61:
                state = 5;
                break;
            case 62:
                // A remainder at or above its limit ends the loop without acceptance and without
                // scrambling. A smaller one sets a state from xliroj and dispatching continues.
                if (seed % (ulong)xliroj.ynfrlj(792) >= (ulong)xliroj.ynfrlj(43)) {
                    resolved = true;
                } else {
                    state = xliroj.ynfrlj(12);
                }
                break;
            case 63:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(7);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(793);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(690);
            int step = xlirld.htyawf(46);
            while (!passed) {
                step ^= xliroj.ynfrlj(1046);
                switch (step) {
                case -55:
                    // hash is 0 until the hashing case runs. If this test comes first, it measures
                    // the one-character string "0" plus the fixed string.
                    if ((hash.ToString() + xliroi.ynfrlg(28541)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirnu.flvafw(15);
                    }
                    break;
                case -54:
                    step = -13;
                    break;
                case -53:
                    hash = remainder.ToString(xliroi.ynfrlg(28484)).GetHashCode();
                    step = -16;
                    break;
                case -52:
                    return;
                default:
                    step = xlirld.htyawf(46);
                    break;
                }
            }
        }
        xlirie.rwordq(seed, key, context);
    }
}
