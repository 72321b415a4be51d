/*
 * Reduces the seed modulo imbfrd.jichoq(997) and gates it on imbfrd.jichoq(998) before the guarded
 * XOR, the remainder and the loop. It forwards the seed, key and context to imbfmt.jjjafi. Its one
 * other result is imbfrd.jichoq(0) != 0, from the branch labelled -107. State is XORed with
 * imbfrd.jichoq(35) and starts at -8. Branch values are keyed to imbfrd.jichoq(1087).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfms
{
    internal static bool jsivcn(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(997);
        if ((decimal)seed < new decimal(imbfrd.jichoq(998)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(999) < (ulong)(long)imbfrd.jichoq(517))
            {
                seed ^= (ulong)imbfrd.jichoq(1000);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(1001);
            int branch = imbfqj.uhcbvp(86);
            int state = -8;
            for (; ; )
            {
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case -119:
                        switch (branch)
                        {
                            case -110:
                                text = remainder.ToString(imbfrc.jichon(5105));
                                branch = -28 ^ imbfrd.jichoq(1087);
                                break;
                            case -109:
                                // Passing the length test forwards the same reduced seed as the
                                // fall-through at the end. Failing it sets the next branch.
                                if (string.Concat(text, imbfrc.jichon(5107)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmt.jjjafi(seed, key, context);
                                }
                                // The XOR in case -116 turns this into imbfqj.uhcbvp(84).
                                branch = imbfqj.uhcbvp(84) ^ imbfrd.jichoq(1087);
                                break;
                            case -108:
                                branch = -29 ^ imbfrd.jichoq(1087);
                                break;
                            case -107:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // State is set to -2 and the loop continues. The next pass tests
                                // -2 ^ imbfrd.jichoq(35).
                                state = -2;
                                continue;
                        }
                        break;
                    case -118:
                        branch = imbfqj.uhcbvp(86);
                        state = -8;
                        continue;
                    case -117:
                        // This case loads state from imbfoq.gwvfer(102) and continues, skipping
                        // the bottom reset.
                        state = imbfoq.gwvfer(102);
                        continue;
                    case -116:
                        branch ^= imbfrd.jichoq(1087);
                        break;
                }
                // The reset at the bottom comes from imbfdp.iuugxj(94).
                state = imbfdp.iuugxj(94);
            }
        }
        return imbfmt.jjjafi(seed, key, context);
    }
}
