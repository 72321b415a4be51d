/*
 * Runs the seed through the same gated reduce-and-loop shape, then passes it to imbfmn.rywbtu.
 * Both the length test and the fall-through at the end forward the same reduced seed with key and
 * context unchanged. The fixed alternative, imbfrd.jichoq(0) != 0, is reached only from the branch
 * labelled -110. imbfrd.jichoq(33) serves as the XOR key for both state and branch here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmm
{
    internal static bool bspryp(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(975);
        if ((decimal)seed < new decimal(imbfrd.jichoq(976)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(482) < (ulong)(long)imbfrd.jichoq(43))
            {
                seed ^= (ulong)imbfrd.jichoq(977);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(978);
            // Case 114 reloads branch from this same imbfqj.uhcbvp(84) call and resets state to 7.
            int branch = imbfqj.uhcbvp(84);
            int state = 7;
            for (; ; )
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case 113:
                        // State is set to 2 and the loop continues, so the top of the loop XORs 2
                        // with imbfrd.jichoq(33).
                        state = 2;
                        continue;
                    case 114:
                        branch = imbfqj.uhcbvp(84);
                        state = 7;
                        continue;
                    case 115:
                        switch (branch)
                        {
                            case -113:
                                branch = -4 ^ imbfrd.jichoq(33);
                                break;
                            case -112:
                                if (string.Concat(text, imbfrc.jichon(4981)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmn.rywbtu(seed, key, context);
                                }
                                // After the XOR in case 116, branch becomes imbfoq.gwvfer(115),
                                // not a literal.
                                branch = imbfoq.gwvfer(115) ^ imbfrd.jichoq(33);
                                break;
                            case -111:
                                text = remainder.ToString(imbfrc.jichon(4966));
                                branch = -29 ^ imbfrd.jichoq(33);
                                break;
                            case -110:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // State is set to 1 and the loop continues, skipping the reset at
                                // the bottom.
                                state = 1;
                                continue;
                        }
                        break;
                    case 116:
                        branch ^= imbfrd.jichoq(33);
                        break;
                }
                // The reset uses imbfrd.jichoq(0), the same call whose comparison with zero forms
                // the fixed return.
                state = imbfrd.jichoq(0);
            }
        }
        return imbfmn.rywbtu(seed, key, context);
    }
}
