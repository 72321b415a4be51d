/*
 * Reduces a seed and screens it in a first loop. If it was not accepted there, a hashing loop
 * either accepts it or ends the method. An accepted seed, scrambled or not, is passed with key and
 * context to xlirij.kmtkuf. State and step are XORed with fixed xliroj values on each pass to pick
 * the next case.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirii {
    internal static void oriery(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(810);
        int state = xliroj.ynfrlj(516);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(552);
            switch (state) {
            case 62:
                if (seed % (ulong)xliroj.ynfrlj(811) >= (ulong)xliroj.ynfrlj(5)) {
                    resolved = true;
                } else {
                    // The literal stored on failure is decoded by the next XOR before the switch,
                    // so the case that follows depends on the xliroj value and not on 127 alone.
                    state = 127;
                }
                break;
            case 63:
                state = 1;
                break;
            case 64:
                if (seed >= (ulong)xliroj.ynfrlj(622)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = 0;
                }
                break;
            case 65:
                scramble = true;
                resolved = true;
                break;
            default:
                state = xliroj.ynfrlj(516);
                break;
            }
        }
        if (!passed) {
            if (scramble) {
                // The XOR comes before the remainder below, so a scrambled seed gives a different
                // remainder and hash than the reduced seed would.
                seed ^= (ulong)xliroj.ynfrlj(812);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(813);
            int step = xlirnu.flvafw(25);
            while (!passed) {
                step ^= xliroj.ynfrlj(317);
                switch (step) {
                case -57:
                    hash = remainder.ToString(xliroi.ynfrlg(28434)).GetHashCode();
                    step = -2;
                    break;
                case -56:
                    step = -1;
                    break;
                case -55:
                    if ((hash.ToString() + xliroi.ynfrlg(28428)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = xlirnu.flvafw(27);
                    }
                    break;
                case -54:
                    return;
                default:
                    step = xlirnu.flvafw(25);
                    break;
                }
            }
        }
        xlirij.kmtkuf(seed, key, context);
    }
}
