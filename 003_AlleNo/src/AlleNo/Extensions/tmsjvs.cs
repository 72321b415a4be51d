/*
 * Applies modulo, a range check and a conditional XOR to the seed. A switch loop then ends by
 * calling tmsjvt.ppfucj with the reduced seed or by returning tmskac.vsvfki(0) != 0. The text and
 * target values are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvs
{
    internal static bool tilneu(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // A zero from tmskac.vsvfki(1002) makes this modulo throw DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(1002);
        // If the bound check fails, the seed bypasses the state machine and is forwarded directly.
        if ((decimal)seed < new decimal(tmskac.vsvfki(1003)))
        {
            if (seed % (ulong)tmskac.vsvfki(65) < (ulong)tmskac.vsvfki(1004))
            {
                seed ^= (ulong)tmskac.vsvfki(1005);
            }
            // remainder is taken after the optional XOR and reaches the logic only through
            // formatted.
            ulong remainder = seed % (ulong)tmskac.vsvfki(1006);
            int state = tmsjlv.wwxgwy(88);
            int step = 14;
            while (true)
            {
                while (true)
                {
                    // Step begins at 14 and is XORed with tmskac.vsvfki(1020) on every inner pass,
                    // including after each continue.
                    step ^= tmskac.vsvfki(1020);
                    switch (step)
                    {
                    case 120:
                        switch (state)
                        {
                        case -127:
                            // A null formatted concatenates as empty. A count under
                            // tmskac.vsvfki(6) changes state; otherwise the seed goes on.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27116)))) < tmskac.vsvfki(6))
                            {
                                state = -13;
                                break;
                            }
                            return tmsjvt.ppfucj(seed, text, target);
                        case -126:
                            formatted = remainder.ToString(tmskab.vsvfkf(27075));
                            state = tmsjlv.wwxgwy(97);
                            break;
                        case -125:
                            state = -12;
                            break;
                        case -124:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = tmskac.vsvfki(55);
                            continue;
                        }
                        break;
                    case 121:
                        step = 12;
                        continue;
                    case 122:
                        state = tmsjlv.wwxgwy(88);
                        step = 14;
                        continue;
                    case 123:
                        break;
                    default:
                        step = tmskac.vsvfki(42);
                        continue;
                    }
                    break;
                }
                // The state literal is XORed with tmskac.vsvfki(1090) here, and step is reset.
                state ^= tmskac.vsvfki(1090);
                step = tmskac.vsvfki(42);
            }
        }
        return tmsjvt.ppfucj(seed, text, target);
    }
}
