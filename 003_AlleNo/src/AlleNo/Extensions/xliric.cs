/*
 * Reduces the seed by a modulus, then loops over a state XORed with a fixed value. That loop
 * decides whether the seed passes at once, needs the second stage, or needs an XOR scramble first.
 * The second stage hashes the seed's remainder and loops until a length check passes or a return
 * ends the method. Only a passed seed reaches xlirid.wgiull.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xliric {
    internal static void irkyjm(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(786);
        // The start state comes from xliras.kyrnxr, and default restores that value, so any state
        // with no matching case restarts the dispatch.
        int state = xliras.kyrnxr(29);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(552);
            switch (state) {
            case -57:
                if (seed >= (ulong)xliroj.ynfrlj(787)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = -9;
                }
                break;
            case -56:
                state = -10;
                break;
            case -55:
                // A successful remainder test ends the loop with neither passed nor scramble set,
                // so the seed enters the second stage unchanged.
                if (seed % (ulong)xliroj.ynfrlj(788) >= (ulong)xliroj.ynfrlj(6)) {
                    resolved = true;
                } else {
                    state = xlirld.htyawf(34);
                }
                break;
            case -54:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliras.kyrnxr(29);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(789);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(227);
            int step = xlirld.htyawf(46);
            while (!passed) {
                step ^= xliroj.ynfrlj(1046);
                switch (step) {
                case -53:
                    hash = remainder.ToString(xliroi.ynfrlg(28307)).GetHashCode();
                    step = -12;
                    break;
                case -52:
                    step = -11;
                    break;
                case -51:
                    if ((hash.ToString() + xliroi.ynfrlg(28303)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = -9;
                    }
                    break;
                case -50:
                    return;
                default:
                    step = xlirld.htyawf(46);
                    break;
                }
            }
        }
        xlirid.wgiull(seed, key, context);
    }
}
