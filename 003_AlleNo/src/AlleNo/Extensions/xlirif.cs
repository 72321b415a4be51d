/*
 * Checks a seed with two loops and forwards it to xlirig.qdkbmx if it gets through. The first loop
 * can accept the reduced seed on a threshold comparison, or end without acceptance and possibly
 * flag a scramble. For a seed not accepted, the second loop scrambles it if flagged, hashes its
 * remainder, and either accepts on a length test or returns, stopping the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirif {
    internal static void hnqloo(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(798);
        int state = xliroj.ynfrlj(6);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            // XOR with a fixed value undoes itself, so each case's literal next state becomes the
            // label reached on the following pass. The xliroj start value is the first one
            // decoded.
            state ^= xliroj.ynfrlj(317);
            switch (state) {
            case 51:
                state = 4;
                break;
            case 52:
                if (seed >= (ulong)xliroj.ynfrlj(799)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = xliroj.ynfrlj(5);
                }
                break;
            case 53:
                if (seed % (ulong)xliroj.ynfrlj(9) >= (ulong)xliroj.ynfrlj(4)) {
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
                state = xliroj.ynfrlj(6);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(800);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(801);
            int step = xlirnu.flvafw(15);
            while (!passed) {
                step ^= xliroj.ynfrlj(317);
                switch (step) {
                case -62:
                    hash = remainder.ToString(xliroi.ynfrlg(28420)).GetHashCode();
                    step = -12;
                    break;
                case -61:
                    // A failing test takes its next step from xlirld.htyawf and the loop goes on.
                    if ((hash.ToString() + xliroi.ynfrlg(28671)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirld.htyawf(46);
                    }
                    break;
                case -60:
                    step = -13;
                    break;
                case -59:
                    return;
                default:
                    step = xlirnu.flvafw(15);
                    break;
                }
            }
        }
        xlirig.qdkbmx(seed, key, context);
    }
}
