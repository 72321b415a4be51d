/*
 * Reduces the seed by modulo and an optional XOR. It then runs a step and state loop that returns
 * tmsjvw.rescll's result for the reduced seed or tmskac.vsvfki(0) != 0. The text and target
 * arguments pass through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvv
{
    internal static bool pemrly(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // If tmskac.vsvfki(1014) returns zero, this modulo throws DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(1014);
        if ((decimal)seed < new decimal(tmskac.vsvfki(63)))
        {
            // The XOR applies only when the residue is below tmskac.vsvfki(1016). The changed seed
            // is what gets forwarded.
            if (seed % (ulong)tmskac.vsvfki(1015) < (ulong)tmskac.vsvfki(1016))
            {
                seed ^= (ulong)tmskac.vsvfki(1017);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(1018);
            int state = tmsjmx.rahxet(80);
            // Both state and step start from the same call, tmsjmx.rahxet(80). The step value is
            // XORed before its first match.
            int step = tmsjmx.rahxet(80);
            while (true)
            {
                while (true)
                {
                    step ^= tmskac.vsvfki(1011);
                    switch (step)
                    {
                    case -127:
                        switch (state)
                        {
                        case -117:
                            state = -8;
                            break;
                        case -116:
                            formatted = remainder.ToString(tmskab.vsvfkf(27055));
                            state = -2;
                            break;
                        case -115:
                            // String.Concat treats a null formatted as empty. A count below
                            // tmskac.vsvfki(6) reassigns state; otherwise the seed moves on to
                            // tmsjvw.rescll.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27053)))) < tmskac.vsvfki(6))
                            {
                                state = tmsjmr.jwxwjs(74);
                                break;
                            }
                            return tmsjvw.rescll(seed, text, target);
                        case -114:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -8;
                            continue;
                        }
                        break;
                    case -126:
                        step = -7;
                        continue;
                    case -125:
                        state = tmsjmx.rahxet(80);
                        step = tmsjmx.rahxet(80);
                        continue;
                    case -124:
                        break;
                    default:
                        step = tmsjmr.jwxwjs(70);
                        continue;
                    }
                    break;
                }
                // A break from a state case lands here, and the assigned state is XORed with
                // tmskac.vsvfki(33).
                state ^= tmskac.vsvfki(33);
                step = tmsjmr.jwxwjs(70);
            }
        }
        return tmsjvw.rescll(seed, text, target);
    }
}
