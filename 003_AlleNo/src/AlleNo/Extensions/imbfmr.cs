/*
 * Reduces and gates the seed with imbfrd.jichoq(993) and imbfrd.jichoq(481). Inside the gate it
 * may XOR the seed, formats a remainder into text and loops. It then forwards to imbfms.jsivcn,
 * passing key and context through unchanged. The only fixed outcome is imbfrd.jichoq(0) != 0, from
 * the branch labelled -108. State is keyed to imbfrd.jichoq(558), and branch to
 * imbfrd.jichoq(583).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmr
{
    internal static bool kjedal(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(993);
        if ((decimal)seed < new decimal(imbfrd.jichoq(481)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(506) < (ulong)(long)imbfrd.jichoq(994))
            {
                seed ^= (ulong)imbfrd.jichoq(995);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(996);
            int branch = imbfoq.gwvfer(115);
            // Case 118 restores both starting values, imbfoq.gwvfer(115) and imbfrd.jichoq(48).
            int state = imbfrd.jichoq(48);
            for (; ; )
            {
                state ^= imbfrd.jichoq(558);
                switch (state)
                {
                    case 117:
                        switch (branch)
                        {
                            case -111:
                                // After case 120 XORs with imbfrd.jichoq(583), branch equals
                                // imbfoq.gwvfer(113).
                                branch = imbfoq.gwvfer(113) ^ imbfrd.jichoq(583);
                                break;
                            case -110:
                                if (string.Concat(text, imbfrc.jichon(4877)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfms.jsivcn(seed, key, context);
                                }
                                branch = -26 ^ imbfrd.jichoq(583);
                                break;
                            case -109:
                                text = remainder.ToString(imbfrc.jichon(5119));
                                branch = -32 ^ imbfrd.jichoq(583);
                                break;
                            case -108:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // An unmatched branch sets state to 7 and continues. The top of
                                // the loop then tests 7 ^ imbfrd.jichoq(558).
                                state = 7;
                                continue;
                        }
                        break;
                    case 118:
                        branch = imbfoq.gwvfer(115);
                        state = imbfrd.jichoq(48);
                        continue;
                    case 119:
                        // State is set to 6 and the loop continues, skipping the reset at the
                        // bottom.
                        state = 6;
                        continue;
                    case 120:
                        branch ^= imbfrd.jichoq(583);
                        break;
                }
                state = imbfrd.jichoq(7);
            }
        }
        return imbfms.jsivcn(seed, key, context);
    }
}
