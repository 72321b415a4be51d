/*
 * Applies the same reduce-then-dispatch pattern to the seed, with its own tmskac.vsvfki operands.
 * It forwards the possibly XORed seed to tmsjvk.mdrwes or returns tmskac.vsvfki(0) != 0. Both text
 * and target pass through untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvj
{
    internal static bool qblfqr(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // A zero divisor from tmskac.vsvfki(967) raises DivideByZeroException here.
        seed %= (ulong)tmskac.vsvfki(967);
        if ((decimal)seed < new decimal(tmskac.vsvfki(45)))
        {
            // The XOR is applied only when the seed's residue is below the second value. The
            // changed seed, not the caller's, is what gets forwarded.
            if (seed % (ulong)tmskac.vsvfki(968) < (ulong)tmskac.vsvfki(59))
            {
                seed ^= (ulong)tmskac.vsvfki(969);
            }
            // remainder is read only when it is formatted into the string used by the length
            // check.
            ulong remainder = seed % (ulong)tmskac.vsvfki(970);
            int state = tmskac.vsvfki(14);
            int step = tmsjmr.jwxwjs(73);
            while (true)
            {
                while (true)
                {
                    step ^= tmskac.vsvfki(1091);
                    switch (step)
                    {
                    case -125:
                        switch (state)
                        {
                        case 119:
                            formatted = remainder.ToString(tmskab.vsvfkf(26774));
                            state = 4;
                            break;
                        case 120:
                            // A null formatted counts as empty in the concatenation. A short
                            // result sets a new state and loops; a long enough one forwards the
                            // seed.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26772)))) < tmskac.vsvfki(6))
                            {
                                state = tmskac.vsvfki(4);
                                break;
                            }
                            return tmsjvk.mdrwes(seed, text, target);
                        case 121:
                            state = 5;
                            break;
                        case 122:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -7;
                            continue;
                        }
                        break;
                    case -124:
                        state = tmskac.vsvfki(14);
                        step = tmsjmr.jwxwjs(73);
                        continue;
                    case -123:
                        step = -8;
                        continue;
                    case -122:
                        break;
                    default:
                        step = tmsjmx.rahxet(79);
                        continue;
                    }
                    break;
                }
                // The state literal set in a case is XORed with tmskac.vsvfki(1093) here, so the
                // value matched next differs from the literal written above.
                state ^= tmskac.vsvfki(1093);
                step = tmsjmx.rahxet(79);
            }
        }
        return tmsjvk.mdrwes(seed, text, target);
    }
}
