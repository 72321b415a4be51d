/*
 * Reduces the seed modulo imbfrd.jichoq(1007) and gates it on imbfrd.jichoq(550). Inside the gate
 * it may XOR the seed and runs the loop, then forwards to imbfmv.cuaitg with key and context
 * unchanged. The only result not taken from that call is imbfrd.jichoq(0) != 0, from the branch
 * labelled -107. State is keyed to imbfrd.jichoq(1087) and starts at 15. Branch values are keyed
 * to imbfrd.jichoq(836).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmu
{
    internal static bool symacw(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(1007);
        if ((decimal)seed < new decimal(imbfrd.jichoq(550)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(998) < (ulong)(long)imbfrd.jichoq(56))
            {
                seed ^= (ulong)imbfrd.jichoq(1008);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(1009);
            int branch = imbfqj.uhcbvp(86);
            int state = 15;
            for (; ; )
            {
                state ^= imbfrd.jichoq(1087);
                switch (state)
                {
                    case 117:
                        // This case loads state from imbfrd.jichoq(5) and continues, skipping the
                        // bottom reset.
                        state = imbfrd.jichoq(5);
                        continue;
                    case 118:
                        switch (branch)
                        {
                            case -110:
                                if (string.Concat(text, imbfrc.jichon(5067)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmv.cuaitg(seed, key, context);
                                }
                                branch = -29 ^ imbfrd.jichoq(836);
                                break;
                            case -109:
                                text = remainder.ToString(imbfrc.jichon(5052));
                                // The key step in case 120 leaves branch equal to
                                // imbfoq.gwvfer(118).
                                branch = imbfoq.gwvfer(118) ^ imbfrd.jichoq(836);
                                break;
                            case -108:
                                branch = -30 ^ imbfrd.jichoq(836);
                                break;
                            case -107:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // State is set to 0 and the loop continues. Because 0 XOR x is x,
                                // the next value tested is exactly imbfrd.jichoq(1087).
                                state = 0;
                                continue;
                        }
                        break;
                    case 119:
                        branch = imbfqj.uhcbvp(86);
                        state = 15;
                        continue;
                    case 120:
                        branch ^= imbfrd.jichoq(836);
                        break;
                }
                // Every pass that falls through the outer switch resets state to imbfrd.jichoq(1).
                state = imbfrd.jichoq(1);
            }
        }
        return imbfmv.cuaitg(seed, key, context);
    }
}
