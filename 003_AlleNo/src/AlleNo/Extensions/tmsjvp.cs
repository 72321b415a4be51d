/*
 * Narrows the seed with modulo and XOR steps drawn from tmskac.vsvfki. A switch loop then passes
 * it to tmsjvq.awsopf or returns tmskac.vsvfki(0) != 0. The text and target parameters are only
 * forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvp
{
    internal static bool phhtov(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // If tmskac.vsvfki(989) is zero, the modulo throws DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(989);
        if ((decimal)seed < new decimal(tmskac.vsvfki(990)))
        {
            // This divisor also comes from tmskac.vsvfki, so a zero there throws as well.
            if (seed % (ulong)tmskac.vsvfki(972) < (ulong)tmskac.vsvfki(583))
            {
                seed ^= (ulong)tmskac.vsvfki(991);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(992);
            int state = tmsjlv.wwxgwy(111);
            int step = -14;
            while (true)
            {
                while (true)
                {
                    // Each inner pass XORs step with tmskac.vsvfki(836). Step literals assigned in
                    // cases are therefore matched only after that transform.
                    step ^= tmskac.vsvfki(836);
                    switch (step)
                    {
                    case -127:
                        step = -9;
                        continue;
                    case -126:
                        switch (state)
                        {
                        case -124:
                            formatted = remainder.ToString(tmskab.vsvfkf(26899));
                            state = tmsjlv.wwxgwy(93);
                            break;
                        case -123:
                            state = -16;
                            break;
                        case -122:
                            // A null formatted is treated as empty by string.Concat. A count below
                            // tmskac.vsvfki(6) reassigns state; otherwise the seed moves on.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26897)))) < tmskac.vsvfki(6))
                            {
                                state = -14;
                                break;
                            }
                            return tmsjvq.awsopf(seed, text, target);
                        case -121:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -11;
                            continue;
                        }
                        break;
                    case -125:
                        state = tmsjlv.wwxgwy(111);
                        step = -14;
                        continue;
                    case -124:
                        break;
                    default:
                        step = tmsjlv.wwxgwy(95);
                        continue;
                    }
                    break;
                }
                // The state set by a case is XORed with tmskac.vsvfki(1020) here before the loop
                // restarts.
                state ^= tmskac.vsvfki(1020);
                step = tmsjlv.wwxgwy(95);
            }
        }
        return tmsjvq.awsopf(seed, text, target);
    }
}
