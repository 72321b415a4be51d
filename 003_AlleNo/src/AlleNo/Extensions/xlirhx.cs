/*
 * Produces a result for a seed, key and context, either from its own loop or by delegating to
 * xlirkq.wufkfk. It mixes the current millisecond into the seed and builds a composite string.
 * When that string equals a formatted form of the seed, it latches the static usarex flag.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class xlirhx {
    /// <summary>
    /// Process-wide latch. Nothing shown resets it, so one match sends every later call to the
    /// local loop without repeating the comparison.
    /// </summary>
    internal static bool usarex;

    internal static bool qcwuyb(ulong seed, string key, xlirmm context, out string message) {
        message = null;
        // Millisecond is 0 to 999, so a seed of 5000 read at 250 ms becomes 5250. The same inputs
        // can therefore yield different composites on different calls.
        seed += (ulong)DateTime.Now.Millisecond;
        string composite = String.Concat(seed.ToString(), String.Format(xliroi.ynfrlg(28197), key, context));
        if (!usarex) {
            usarex = composite == seed.ToString(xliroi.ynfrlg(28183));
        }
        if (usarex) {
            int code = xliroj.ynfrlj(12);
            int state = xliroj.ynfrlj(37);
            // The loop has no exit test. Its only return is in case 58, and other codes move state
            // through the remaining cases.
            while (true) {
                state ^= xliroj.ynfrlj(317);
                switch (state) {
                case 58:
                    if (code == 56) {
                        message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                        code = 5;
                    } else if (code == 57) {
                        message = String.Format(xliroi.ynfrlg(28177), context);
                        code = xliroj.ynfrlj(4);
                    } else if (code == 58) {
                        code = 4;
                    } else if (code == 59) {
                        return xliroj.ynfrlj(1) != 0;
                    } else {
                        state = 12;
                        break;
                    }
                    code ^= xliroj.ynfrlj(552);
                    state = xliroj.ynfrlj(36);
                    break;
                case 59:
                    code = xliroj.ynfrlj(12);
                    state = xliroj.ynfrlj(37);
                    break;
                case 60:
                    state = 11;
                    break;
                case 61:
                    code ^= xliroj.ynfrlj(552);
                    state = xliroj.ynfrlj(36);
                    break;
                default:
                    state = xliroj.ynfrlj(36);
                    break;
                }
            }
        }
        return xlirkq.wufkfk(key, context, out message);
    }
}
