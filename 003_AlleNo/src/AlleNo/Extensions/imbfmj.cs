/*
 * Reduces the incoming seed modulo a value from imbfrd.jichoq and, only when the reduced seed
 * falls below a second such value, may XOR it, takes a further remainder and runs a state-driven
 * loop; otherwise it goes straight on. The method returns either the bool from imbfmk.qdpkof,
 * given the reduced seed and the unchanged key and context, or the fixed result imbfrd.jichoq(0)
 * != 0. Which path the loop takes depends wholly on what the imbfrd.jichoq calls return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmj
{
    internal static bool vywuyu(ulong seed, string key, imbfpe context)
    {
        string text = default;
        // The int is widened to long, then to ulong, so a negative value becomes a huge divisor.
        // With a divisor of 10, for instance, a seed of 37 becomes 7. A zero divisor throws
        // DivideByZeroException.
        seed %= (ulong)(long)imbfrd.jichoq(963);
        // The comparison is done in decimal so the full ulong range meets a signed threshold. A
        // seed is never negative, so a negative threshold skips straight to the forward call at
        // the end.
        if ((decimal)seed < new decimal(imbfrd.jichoq(964)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(822) < (ulong)(long)imbfrd.jichoq(761))
            {
                seed ^= (ulong)imbfrd.jichoq(965);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(966);
            int branch = imbfrd.jichoq(4);
            int state = 2;
            // Nothing breaks out of this loop. It ends only through a return, and each break below
            // leaves only a switch.
            for (; ; )
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case 110:
                        state = 29;
                        continue;
                    case 111:
                        branch = imbfrd.jichoq(4);
                        state = 2;
                        continue;
                    case 112:
                        switch (branch)
                        {
                            case 118:
                                if (string.Concat(text, imbfrc.jichon(4791)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmk.qdpkof(seed, key, context);
                                }
                                // Writing k ^ K here means the branch ^= K step in case 113 turns
                                // it back into k, because XOR with the same value twice cancels.
                                // Here k is 8.
                                branch = 8 ^ imbfrd.jichoq(558);
                                break;
                            case 119:
                                text = remainder.ToString(imbfrc.jichon(4760));
                                branch = 7 ^ imbfrd.jichoq(558);
                                break;
                            case 120:
                                branch = 9 ^ imbfrd.jichoq(558);
                                break;
                            case 121:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                state = imbfrd.jichoq(1061);
                                continue;
                        }
                        break;
                    case 113:
                        branch ^= imbfrd.jichoq(558);
                        break;
                }
                state = imbfrd.jichoq(6);
            }
        }
        return imbfmk.qdpkof(seed, key, context);
    }
}
