/*
 * Reduces the seed with tmskac.vsvfki operands and runs a switch loop keyed on step and state.
 * That loop hands the seed to tmsjvo.ytkqdw or returns tmskac.vsvfki(0) != 0. Neither text nor
 * target is read.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvn
{
    internal static bool ulrgjz(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // This throws DivideByZeroException if tmskac.vsvfki(982) returns zero.
        seed %= (ulong)tmskac.vsvfki(982);
        if ((decimal)seed < new decimal(tmskac.vsvfki(39)))
        {
            // The conditional XOR changes the seed that every later return forwards.
            if (seed % (ulong)tmskac.vsvfki(57) < (ulong)tmskac.vsvfki(402))
            {
                seed ^= (ulong)tmskac.vsvfki(983);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(984);
            int state = tmsjlv.wwxgwy(98);
            int step = -5;
            while (true)
            {
                // Each inner pass XORs step with tmskac.vsvfki(33) before the switch. Cases that
                // continue set a literal that is transformed the same way.
                while (true)
                {
                    step ^= tmskac.vsvfki(33);
                    switch (step)
                    {
                    case -123:
                        state = tmsjlv.wwxgwy(98);
                        step = -5;
                        continue;
                    case -122:
                        switch (state)
                        {
                        case -118:
                            // Counts characters of formatted plus a suffix; string.Concat treats
                            // null formatted as empty. A short result reassigns state.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26949)))) < tmskac.vsvfki(6))
                            {
                                state = -15;
                                break;
                            }
                            return tmsjvo.ytkqdw(seed, text, target);
                        case -117:
                            // Until this state case runs, formatted holds null.
                            formatted = remainder.ToString(tmskab.vsvfkf(26936));
                            state = tmsjlv.wwxgwy(97);
                            break;
                        case -116:
                            state = -16;
                            break;
                        case -115:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -10;
                            continue;
                        }
                        break;
                    case -121:
                        step = -12;
                        continue;
                    case -120:
                        break;
                    default:
                        step = tmsjlv.wwxgwy(88);
                        continue;
                    }
                    break;
                }
                // A break from a state case leads here, where the assigned state is XORed with
                // tmskac.vsvfki(1093).
                state ^= tmskac.vsvfki(1093);
                step = tmsjlv.wwxgwy(88);
            }
        }
        return tmsjvo.ytkqdw(seed, text, target);
    }
}
