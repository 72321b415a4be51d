/*
 * Applies a two-loop gate to a seed and, if it comes through, calls xliril.ihirwy with the seed,
 * key and context. The first loop classifies the reduced seed by a threshold and by its remainder
 * against a second modulus. The second loop, run only for a seed not accepted, may XOR it, then
 * hashes its remainder and tests a string length; one branch returns instead of forwarding.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirik {
    internal static void ocsiqk(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(818);
        int state = xliroj.ynfrlj(51);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(317);
            switch (state) {
            case 54:
                state = 1;
                break;
            case 55:
                // Both the modulus and the limit come from xliroj, so whether this branch resolves
                // depends on those values and the seed. On failure, state is set from xliroj and
                // the loop continues.
                if (seed % (ulong)xliroj.ynfrlj(820) >= (ulong)xliroj.ynfrlj(43)) {
                    resolved = true;
                } else {
                    state = xliroj.ynfrlj(53);
                }
                break;
            case 56:
                if (seed >= (ulong)xliroj.ynfrlj(819)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 0;
                }
                break;
            case 57:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(51);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                seed ^= (ulong)xliroj.ynfrlj(821);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(822);
            int step = xlirnu.flvafw(32);
            while (!passed) {
                step ^= xliroj.ynfrlj(21);
                switch (step) {
                case -61:
                    step = -16;
                    break;
                case -60:
                    hash = remainder.ToString(xliroi.ynfrlg(28663)).GetHashCode();
                    step = -10;
                    break;
                case -59:
                    if ((hash.ToString() + xliroi.ynfrlg(28657)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirnu.flvafw(15);
                    }
                    break;
                case -58:
                    // Returns without forwarding, so ihirwy and every method it would call are
                    // skipped.
                    return;
                default:
                    step = xlirnu.flvafw(32);
                    break;
                }
            }
        }
        xliril.ihirwy(seed, key, context);
    }
}
