/*
 * Reduces the seed by modulo, a bound check and an optional XOR. It then loops until it returns
 * tmsjvs.tilneu's result for the reduced seed or tmskac.vsvfki(0) != 0. Text and target are passed
 * on unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvr
{
    internal static bool xdacyc(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // If tmskac.vsvfki(997) is zero, this modulo throws DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(997);
        if ((decimal)seed < new decimal(tmskac.vsvfki(998)))
        {
            // The XOR happens only when the residue falls under tmskac.vsvfki(517). It alters the
            // seed that is forwarded later.
            if (seed % (ulong)tmskac.vsvfki(999) < (ulong)tmskac.vsvfki(517))
            {
                seed ^= (ulong)tmskac.vsvfki(1000);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(1001);
            int state = tmskac.vsvfki(8);
            int step = tmskac.vsvfki(20);
            while (true)
            {
                // The inner loop repeats on continue, each time XORing step with
                // tmskac.vsvfki(1092). A break drops to the state update.
                while (true)
                {
                    step ^= tmskac.vsvfki(1092);
                    switch (step)
                    {
                    case 115:
                        state = tmskac.vsvfki(8);
                        step = tmskac.vsvfki(20);
                        continue;
                    case 116:
                        step = 13;
                        continue;
                    case 114:
                        switch (state)
                        {
                        case 121:
                            state = 7;
                            break;
                        case 122:
                            // The character count of formatted plus a suffix decides the path; a
                            // null formatted adds no characters.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27131)))) < tmskac.vsvfki(6))
                            {
                                state = tmskac.vsvfki(5);
                                break;
                            }
                            return tmsjvs.tilneu(seed, text, target);
                        case 123:
                            formatted = remainder.ToString(tmskab.vsvfkf(27118));
                            state = 4;
                            break;
                        case 124:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = 10;
                            continue;
                        }
                        break;
                    case 117:
                        break;
                    default:
                        step = tmskac.vsvfki(14);
                        continue;
                    }
                    break;
                }
                // A break from a state case arrives here, and the assigned state is XORed with
                // tmskac.vsvfki(516).
                state ^= tmskac.vsvfki(516);
                step = tmskac.vsvfki(14);
            }
        }
        return tmsjvs.tilneu(seed, text, target);
    }
}
