/*
 * Screens a seed and forwards it to xlirik.ocsiqk when the screen does not end the method. After a
 * modulus, a first loop starting from xliras.kyrnxr accepts the seed on a threshold, leaves it for
 * a second check, or flags it for scrambling. The second check hashes the remainder and either
 * accepts on a string-length test or returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirij {
    internal static void kmtkuf(ulong seed, string key, xlirmm context) {
        int hash = 0;
        seed %= (ulong)xliroj.ynfrlj(814);
        int state = xliras.kyrnxr(29);
        bool resolved = false;
        bool scramble = false;
        bool passed = false;
        while (!resolved) {
            state ^= xliroj.ynfrlj(35);
            switch (state) {
            case -60:
                state = -8;
                break;
            case -59:
                // On failure the next state comes from xlirld.htyawf instead of a literal, so the
                // following case is fixed only once both helper values are known.
                if (seed >= (ulong)xliroj.ynfrlj(815)) {
                    passed = true;
                    resolved = true;
                } else {
                    state = xlirld.htyawf(51);
                }
                break;
            case -58:
                if (seed % (ulong)xliroj.ynfrlj(23) >= (ulong)xliroj.ynfrlj(7)) {
                    resolved = true;
                } else {
                    state = -5;
                }
                break;
            case -57:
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
                seed ^= (ulong)xliroj.ynfrlj(816);
            }
            ulong remainder = seed % (ulong)xliroj.ynfrlj(817);
            int step = xlirnu.flvafw(30);
            while (!passed) {
                step ^= xliroj.ynfrlj(801);
                switch (step) {
                case -61:
                    if ((hash.ToString() + xliroi.ynfrlg(28422)).ToArray().Count() >= xliroj.ynfrlj(6)) {
                        passed = true;
                    } else {
                        step = -14;
                    }
                    break;
                case -60:
                    step = -16;
                    break;
                case -59:
                    hash = remainder.ToString(xliroi.ynfrlg(28661)).GetHashCode();
                    // After hashing, the next step also comes from a helper call, xlirnu.flvafw,
                    // rather than a literal.
                    step = xlirnu.flvafw(32);
                    break;
                case -58:
                    return;
                default:
                    step = xlirnu.flvafw(30);
                    break;
                }
            }
        }
        xlirik.ocsiqk(seed, key, context);
    }
}
