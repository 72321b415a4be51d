/*
 * Shrinks the seed with a modulo, a range test and a conditional XOR. It runs a switch loop that
 * ends by calling tmsjvm.auyguc with that seed or by returning tmskac.vsvfki(0) != 0. Text and
 * target are handed on as received.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvl
{
    internal static bool wwtmrr(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // A zero from tmskac.vsvfki(975) makes this modulo throw.
        seed %= (ulong)tmskac.vsvfki(975);
        if ((decimal)seed < new decimal(tmskac.vsvfki(976)))
        {
            // Only seeds whose residue falls under tmskac.vsvfki(43) are XORed. The others keep
            // their reduced value.
            if (seed % (ulong)tmskac.vsvfki(482) < (ulong)tmskac.vsvfki(43))
            {
                seed ^= (ulong)tmskac.vsvfki(977);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(978);
            int state = tmsjmr.jwxwjs(68);
            int step = 8;
            // This outer loop has no condition, so a return is the only way out. Each pass starts
            // by XORing step with tmskac.vsvfki(583).
            while (true)
            {
                while (true)
                {
                    step ^= tmskac.vsvfki(583);
                    switch (step)
                    {
                    case 120:
                        state = tmsjmr.jwxwjs(68);
                        step = 8;
                        continue;
                    case 121:
                        step = tmskac.vsvfki(14);
                        continue;
                    case 119:
                        switch (state)
                        {
                        case -125:
                            // formatted is assigned only in this state case; any earlier read in
                            // the length check sees null.
                            formatted = remainder.ToString(tmskab.vsvfkf(27007));
                            state = tmsjlv.wwxgwy(95);
                            break;
                        case -124:
                            state = -11;
                            break;
                        case -123:
                            // A null formatted concatenates as empty. If the count is under
                            // tmskac.vsvfki(6) the state is reassigned; otherwise the seed is
                            // forwarded.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27005)))) < tmskac.vsvfki(6))
                            {
                                state = -9;
                                break;
                            }
                            return tmsjvm.auyguc(seed, text, target);
                        case -122:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = 10;
                            continue;
                        }
                        break;
                    case 122:
                        break;
                    default:
                        step = tmskac.vsvfki(8);
                        continue;
                    }
                    break;
                }
                // A state assigned by a case is XORed with tmskac.vsvfki(558) here, so the next
                // match tests the transformed value.
                state ^= tmskac.vsvfki(558);
                step = tmskac.vsvfki(8);
            }
        }
        return tmsjvm.auyguc(seed, text, target);
    }
}
