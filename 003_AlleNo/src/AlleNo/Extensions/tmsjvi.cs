/*
 * Reduces the seed with modulo, comparison and XOR steps whose operands all come from
 * tmskac.vsvfki. It then runs a state machine that either passes the reduced seed on to
 * tmsjvj.qblfqr or returns tmskac.vsvfki(0) != 0. The text and target arguments are never read
 * here and are forwarded unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class tmsjvi
{
    internal static bool pcfaoe(ulong seed, string text, tmsjyd target)
    {
        string formatted = default(string);
        // If tmskac.vsvfki(963) returns zero, this modulo throws DivideByZeroException before any
        // other step runs.
        seed %= (ulong)tmskac.vsvfki(963);
        // When the reduced seed is not below this bound, the state machine is skipped and the seed
        // goes straight to tmsjvj.qblfqr.
        if ((decimal)seed < new decimal(tmskac.vsvfki(964)))
        {
            if (seed % (ulong)tmskac.vsvfki(822) < (ulong)tmskac.vsvfki(761))
            {
                seed ^= (ulong)tmskac.vsvfki(965);
            }
            ulong remainder = seed % (ulong)tmskac.vsvfki(966);
            int state = tmskac.vsvfki(42);
            int step = -29;
            // Only a return leaves this loop. Each inner pass XORs step with tmskac.vsvfki(583)
            // before matching, so a literal assigned to step is changed before it is tested.
            while (true)
            {
                while (true)
                {
                    step ^= tmskac.vsvfki(583);
                    switch (step)
                    {
                    case -114:
                        switch (state)
                        {
                        case 117:
                            formatted = remainder.ToString(tmskab.vsvfkf(26813));
                            state = 15;
                            break;
                        case 118:
                            state = 14;
                            break;
                        case 119:
                            // Counts the characters of formatted plus a suffix; string.Concat
                            // treats a null formatted as empty. Below the bound the state changes;
                            // otherwise the chain continues.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat(formatted, tmskab.vsvfkf(26787)))) < tmskac.vsvfki(6))
                            {
                                state = tmskac.vsvfki(0);
                                break;
                            }
                            return tmsjvj.qblfqr(seed, text, target);
                        case 120:
                            return tmskac.vsvfki(0) != 0;
                        default:
                            step = -3;
                            continue;
                        }
                        break;
                    case -113:
                        state = tmskac.vsvfki(42);
                        step = -29;
                        continue;
                    case -112:
                        step = TorteNo.Properties.Resources.byrfnf(109);
                        continue;
                    case -111:
                        break;
                    default:
                        step = tmsjmr.jwxwjs(75);
                        continue;
                    }
                    break;
                }
                // State cases that end in break arrive here, so the literal they assigned is XORed
                // with tmskac.vsvfki(703) before the next match.
                state ^= tmskac.vsvfki(703);
                step = tmsjmr.jwxwjs(75);
            }
        }
        return tmsjvj.qblfqr(seed, text, target);
    }
}
