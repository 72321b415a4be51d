/*
 * Narrows the seed by modulo, bound check and conditional XOR. It then steps through a flag-driven
 * switch loop until it calls tmsjvl.wwtmrr with the narrowed seed or returns tmskac.vsvfki(0) !=
 * 0. The text and target values are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvk
{
    internal static bool mdrwes(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // This throws DivideByZeroException if tmskac.vsvfki(971) yields zero.
        seed %= (ulong)tmskac.vsvfki(971);
        // Seeds at or above this bound bypass the loop and reach tmsjvl.wwtmrr directly with the
        // reduced value.
        if ((decimal)seed < new decimal(tmskac.vsvfki(62)))
        {
            if (seed % (ulong)tmskac.vsvfki(36) < (ulong)tmskac.vsvfki(972))
            {
                seed ^= (ulong)tmskac.vsvfki(973);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(974);
            int state = tmsjmx.rahxet(85);
            int step = tmskac.vsvfki(12);
            while (true)
            {
                // Within this loop, continue re-XORs the newly assigned step with
                // tmskac.vsvfki(33). Break falls out to the state update below.
                while (true)
                {
                    step ^= tmskac.vsvfki(33);
                    switch (step)
                    {
                    case 113:
                        step = 2;
                        continue;
                    case 114:
                        state = tmsjmx.rahxet(85);
                        step = tmskac.vsvfki(12);
                        continue;
                    case 115:
                        switch (state)
                        {
                        case -115:
                            // The concatenated string's character count decides the outcome. With
                            // formatted still null, only the suffix length counts.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26763)))) < tmskac.vsvfki(6))
                            {
                                state = -25;
                                break;
                            }
                            return tmsjvl.wwtmrr(seed, text, target);
                        case -114:
                            // A format string from tmskab.vsvfkf that the ulong formatter rejects
                            // would throw FormatException here.
                            formatted = remainder.ToString(tmskab.vsvfkf(27001));
                            state = -6;
                            break;
                        case -113:
                            state = -8;
                            break;
                        case -112:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = 1;
                            continue;
                        }
                        break;
                    case 116:
                        break;
                    default:
                        step = tmskac.vsvfki(0);
                        continue;
                    }
                    break;
                }
                // The state literal from the case just run is XORed with tmskac.vsvfki(1090), and
                // step is reset before the next pass.
                state ^= tmskac.vsvfki(1090);
                step = tmskac.vsvfki(0);
            }
        }
        return tmsjvl.wwtmrr(seed, text, target);
    }
}
