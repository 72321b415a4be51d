/*
 * Reduces the seed and either forwards it to tmsjvr.xdacyc or returns tmskac.vsvfki(0) != 0. In
 * between, a switch loop is driven by step and state values. The text and target arguments pass
 * through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvq
{
    internal static bool awsopf(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // DivideByZeroException is thrown if tmskac.vsvfki(993) returns zero.
        seed %= (ulong)tmskac.vsvfki(993);
        // When the reduced seed is at or above this bound, the loop is skipped entirely.
        if ((decimal)seed < new decimal(tmskac.vsvfki(481)))
        {
            if (seed % (ulong)tmskac.vsvfki(506) < (ulong)tmskac.vsvfki(994))
            {
                seed ^= (ulong)tmskac.vsvfki(995);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(996);
            int state = tmsjmr.jwxwjs(74);
            int step = 244;
            while (true)
            {
                while (true)
                {
                    // Step starts at 244 and is XORed with tmskac.vsvfki(1020) on each pass. That
                    // XOR is applied again after every continue.
                    step ^= tmskac.vsvfki(1020);
                    switch (step)
                    {
                    case 127:
                        state = tmsjmr.jwxwjs(74);
                        step = 244;
                        continue;
                    case 128:
                        step = tmskac.vsvfki(1102);
                        continue;
                    case 129:
                        break;
                    case 126:
                        switch (state)
                        {
                        case -122:
                            // With formatted still null, only the suffix's characters are counted.
                            // Too short a string reassigns state and loops.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26887)))) < tmskac.vsvfki(6))
                            {
                                state = tmsjmr.jwxwjs(75);
                                break;
                            }
                            return tmsjvr.xdacyc(seed, text, target);
                        case -121:
                            state = -14;
                            break;
                        case -120:
                            // A format string from tmskab.vsvfkf that ulong.ToString rejects would
                            // throw FormatException.
                            formatted = remainder.ToString(tmskab.vsvfkf(27125));
                            state = -13;
                            break;
                        case -119:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = 10;
                            continue;
                        }
                        break;
                    default:
                        step = tmskac.vsvfki(14);
                        continue;
                    }
                    break;
                }
                // The literal assigned to state is XORed with tmskac.vsvfki(1020) before the next
                // pass.
                state ^= tmskac.vsvfki(1020);
                step = tmskac.vsvfki(14);
            }
        }
        return tmsjvr.xdacyc(seed, text, target);
    }
}
