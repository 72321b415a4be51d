/*
 * Reduces the seed by modulo, compares it against a bound and may XOR it. It then loops through a
 * step and state switch until it returns tmsjvp.phhtov's result for the seed or tmskac.vsvfki(0)
 * != 0. The text and target arguments are carried through unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvo
{
    internal static bool ytkqdw(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // A zero value from tmskac.vsvfki(985) throws DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(985);
        // Seeds failing this bound skip the loop and go to tmsjvp.phhtov.
        if ((decimal)seed < new decimal(tmskac.vsvfki(501)))
        {
            if (seed % (ulong)tmskac.vsvfki(986) < (ulong)tmskac.vsvfki(12))
            {
                seed ^= (ulong)tmskac.vsvfki(987);
            }
            // remainder is derived after the optional XOR and is used only through formatted.
            ulong remainder = seed % (ulong)tmskac.vsvfki(988);
            int state = tmskac.vsvfki(4);
            int step = -2;
            while (true)
            {
                // No condition ends this loop; control leaves only through one of the returns
                // inside.
                while (true)
                {
                    step ^= tmskac.vsvfki(583);
                    switch (step)
                    {
                    case -116:
                        break;
                    case -117:
                        step = tmsjmx.rahxet(85);
                        continue;
                    case -118:
                        switch (state)
                        {
                        case 123:
                            // The concatenated string's character count is compared with
                            // tmskac.vsvfki(6). A null formatted contributes zero characters.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26942)))) < tmskac.vsvfki(6))
                            {
                                state = 4;
                                break;
                            }
                            return tmsjvp.phhtov(seed, text, target);
                        case 124:
                            formatted = remainder.ToString(tmskab.vsvfkf(26925));
                            state = 1;
                            break;
                        case 125:
                            state = 7;
                            break;
                        case 126:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -5;
                            continue;
                        }
                        break;
                    case -119:
                        state = tmskac.vsvfki(4);
                        step = -2;
                        continue;
                    default:
                        step = tmsjmr.jwxwjs(71);
                        continue;
                    }
                    break;
                }
                // The state literal from the finished case is XORed with tmskac.vsvfki(964) before
                // the next match.
                state ^= tmskac.vsvfki(964);
                step = tmsjmr.jwxwjs(71);
            }
        }
        return tmsjvp.phhtov(seed, text, target);
    }
}
