/*
 * Reduces the seed with tmskac.vsvfki operands and runs a step and state loop. The loop either
 * forwards the seed to tmsjvu.mouswn or returns tmskac.vsvfki(0) != 0. The text and target
 * parameters are never read.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvt
{
    internal static bool ppfucj(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // This modulo throws DivideByZeroException if tmskac.vsvfki(1007) is zero.
        seed %= (ulong)tmskac.vsvfki(1007);
        if ((decimal)seed < new decimal(tmskac.vsvfki(550)))
        {
            // The conditional XOR changes the seed that both forwarding returns pass on.
            if (seed % (ulong)tmskac.vsvfki(998) < (ulong)tmskac.vsvfki(56))
            {
                seed ^= (ulong)tmskac.vsvfki(1008);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(1009);
            int state = tmsjmx.rahxet(80);
            int step = -10;
            while (true)
            {
                while (true)
                {
                    // Each inner pass XORs step with tmskac.vsvfki(33). A continue repeats that
                    // XOR on the newly set literal.
                    step ^= tmskac.vsvfki(33);
                    switch (step)
                    {
                    case -126:
                        switch (state)
                        {
                        case -125:
                            state = tmsjmx.rahxet(85);
                            break;
                        case -124:
                            // The count of characters in formatted plus a suffix decides whether
                            // to reassign state or forward. A null formatted counts as empty.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27073)))) < tmskac.vsvfki(6))
                            {
                                state = -4;
                                break;
                            }
                            return tmsjvu.mouswn(seed, text, target);
                        case -123:
                            // formatted stays null until this state case runs.
                            formatted = remainder.ToString(tmskab.vsvfkf(27060));
                            state = -2;
                            break;
                        case -122:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -9;
                            continue;
                        }
                        break;
                    case -125:
                        step = -16;
                        continue;
                    case -124:
                        state = tmsjmx.rahxet(80);
                        step = -10;
                        continue;
                    case -123:
                        break;
                    default:
                        step = tmsjlv.wwxgwy(111);
                        continue;
                    }
                    break;
                }
                // The state literal from a finished case is XORed with tmskac.vsvfki(964) before
                // the next match.
                state ^= tmskac.vsvfki(964);
                step = tmsjlv.wwxgwy(111);
            }
        }
        return tmsjvu.mouswn(seed, text, target);
    }
}
