/*
 * Reduces the seed by modulo and, for some residues, by XOR. A state machine then either passes
 * the seed to tmsjvn.ulrgjz or returns tmskac.vsvfki(0) != 0. The text and target parameters are
 * forwarded without being read.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvm
{
    internal static bool auyguc(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // DivideByZeroException is thrown here if tmskac.vsvfki(979) is zero.
        seed %= (ulong)tmskac.vsvfki(979);
        // The decimal comparison bounds the reduced seed. Failing it skips straight to
        // tmsjvn.ulrgjz.
        if ((decimal)seed < new decimal(tmskac.vsvfki(495)))
        {
            if (seed % (ulong)tmskac.vsvfki(655) < (ulong)tmskac.vsvfki(516))
            {
                seed ^= (ulong)tmskac.vsvfki(980);
            }
            // remainder comes from the seed after the optional XOR and feeds only the formatted
            // string.
            ulong remainder = seed % (ulong)tmskac.vsvfki(981);
            int state = tmskac.vsvfki(0);
            int step = -19;
            while (true)
            {
                // A continue in this loop reapplies XOR with tmskac.vsvfki(1091) to the step just
                // set. A break exits to the state update.
                while (true)
                {
                    step ^= tmskac.vsvfki(1091);
                    switch (step)
                    {
                    case -115:
                        switch (state)
                        {
                        case 113:
                            formatted = remainder.ToString(tmskab.vsvfkf(26960));
                            state = 2;
                            break;
                        case 114:
                            state = tmskac.vsvfki(6);
                            break;
                        case 115:
                            // The length of formatted plus a suffix decides the path; null
                            // formatted adds nothing to the count.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26966)))) < tmskac.vsvfki(6))
                            {
                                state = 5;
                                break;
                            }
                            return tmsjvn.ulrgjz(seed, text, target);
                        case 116:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -14;
                            continue;
                        }
                        break;
                    case -114:
                        step = tmsjlv.wwxgwy(93);
                        continue;
                    case -113:
                        state = tmskac.vsvfki(0);
                        step = -19;
                        continue;
                    case -112:
                        break;
                    default:
                        step = tmsjmx.rahxet(77);
                        continue;
                    }
                    break;
                }
                // State literals set above are XORed with tmskac.vsvfki(558) before the next pass.
                state ^= tmskac.vsvfki(558);
                step = tmsjmx.rahxet(77);
            }
        }
        return tmsjvn.ulrgjz(seed, text, target);
    }
}
