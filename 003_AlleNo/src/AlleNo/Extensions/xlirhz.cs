/*
 * Filters a seed through two switch-driven loops and, unless it returns early, passes the seed to
 * xliria.pgolsf with key and context unchanged. The first loop marks the seed as passed, leaves it
 * for the second stage, or flags it for an XOR scramble. The second stage hashes a remainder of
 * the seed and loops until a length test passes or a return ends the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirhz {
    internal static void lrrkix(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(776);
        int state = xlirnu.flvafw(19);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            // The same xliroj value is XORed in on every pass, so a literal a case writes into
            // state is decoded on the next pass. Results with no case fall to default and restart.
            state ^= xliroj.ynfrlj(21);
            switch (state) {
            case -49:
                state = xlirnu.flvafw(18);
                break;
            case -48:
                if (seed >= (ulong)xliroj.ynfrlj(777)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = -30;
                }
                break;
            case -47:
                if (seed % (ulong)xliroj.ynfrlj(279) >= (ulong)xliroj.ynfrlj(7)) {
                    resolved = true;
                } else {
                    state = -31;
                }
                break;
            case -46:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xlirnu.flvafw(19);
                break;
            }
        }
        // A seed passed in the first loop skips this block and is forwarded after only the modulo.
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(778);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(779);
            int step = xlirld.htyawf(43);
            while (!passed) {
                step ^= xliroj.ynfrlj(1076);
                switch (step) {
                case -58:
                    hash = remainder.ToString(xliroi.ynfrlg(28402)).GetHashCode();
                    step = -3;
                    break;
                case -57:
                    step = -14;
                    break;
                case -56:
                    if ((hash.ToString() + xliroi.ynfrlg(28396)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirnu.flvafw(18);
                    }
                    break;
                case -55:
                    return;
                default:
                    step = xlirld.htyawf(43);
                    break;
                }
            }
        }
        xliria.pgolsf(seed, key, context);
    }
}
