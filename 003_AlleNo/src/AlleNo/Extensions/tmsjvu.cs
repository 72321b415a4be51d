/*
 * Narrows the seed through modulo, a bound test and an optional XOR. It then steps through a
 * switch loop until it returns tmsjvv.pemrly's result for that seed or tmskac.vsvfki(0) != 0. Text
 * and target are forwarded as received.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvu
{
    internal static bool mouswn(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // A zero divisor from tmskac.vsvfki(1010) throws DivideByZeroException.
        seed %= (ulong)tmskac.vsvfki(1010);
        // Seeds at or above this bound skip the loop and go to tmsjvv.pemrly.
        if ((decimal)seed < new decimal(tmskac.vsvfki(128)))
        {
            if (seed % (ulong)tmskac.vsvfki(40) < (ulong)tmskac.vsvfki(1011))
            {
                seed ^= (ulong)tmskac.vsvfki(1012);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(1013);
            int state = tmskac.vsvfki(6);
            // The initial step comes from TorteNo.Properties.Resources.byrfnf, so the starting
            // branch depends on that call's value.
            int step = TorteNo.Properties.Resources.byrfnf(114);
            while (true)
            {
                while (true)
                {
                    // Every inner pass XORs step with tmskac.vsvfki(1090) before matching,
                    // including after each continue.
                    step ^= tmskac.vsvfki(1090);
                    switch (step)
                    {
                    case -115:
                        state = tmskac.vsvfki(6);
                        step = TorteNo.Properties.Resources.byrfnf(114);
                        continue;
                    case -114:
                        switch (state)
                        {
                        case 124:
                            formatted = remainder.ToString(tmskab.vsvfkf(27066));
                            state = 2;
                            break;
                        case 125:
                            // A null formatted adds no characters to the concatenation. A short
                            // result resets state, and a long enough one forwards.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(27064)))) < tmskac.vsvfki(6))
                            {
                                state = tmskac.vsvfki(0);
                                break;
                            }
                            return tmsjvv.pemrly(seed, text, target);
                        case 126:
                            state = 1;
                            break;
                        case 127:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -6;
                            continue;
                        }
                        break;
                    case -113:
                        step = -8;
                        continue;
                    case -112:
                        break;
                    default:
                        step = tmsjmx.rahxet(85);
                        continue;
                    }
                    break;
                }
                // The state literal is XORed with tmskac.vsvfki(1015) here, before the next pass.
                state ^= tmskac.vsvfki(1015);
                step = tmsjmx.rahxet(85);
            }
        }
        return tmsjvv.pemrly(seed, text, target);
    }
}
