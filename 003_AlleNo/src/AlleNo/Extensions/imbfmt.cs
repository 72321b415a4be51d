/*
 * Gates the seed with imbfrd.jichoq(1002) and imbfrd.jichoq(1003), then runs the same loop. It
 * passes the reduced seed, key and context to imbfmu.symacw, unless the branch labelled -115
 * returns imbfrd.jichoq(0) != 0. State starts at -31 and is XORed with imbfrd.jichoq(1087) each
 * pass. Branch values are keyed to imbfrd.jichoq(1086). The formatted remainder comes from a
 * divisor returned by imbfrd.jichoq(1006).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmt
{
    internal static bool jjjafi(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(1002);
        if ((decimal)seed < new decimal(imbfrd.jichoq(1003)))
        {
            // This checks a remainder of the already reduced seed against a threshold to decide
            // whether the XOR runs.
            if (seed % (ulong)(long)imbfrd.jichoq(65) < (ulong)(long)imbfrd.jichoq(1004))
            {
                seed ^= (ulong)imbfrd.jichoq(1005);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(1006);
            int branch = imbfqj.uhcbvp(84);
            int state = -31;
            for (; ; )
            {
                state ^= imbfrd.jichoq(1087);
                switch (state)
                {
                    case -109:
                        branch = imbfqj.uhcbvp(84);
                        state = -31;
                        continue;
                    case -108:
                        switch (branch)
                        {
                            case -118:
                                // After case -106 XORs with imbfrd.jichoq(1086), branch equals
                                // imbfoq.gwvfer(118).
                                branch = imbfoq.gwvfer(118) ^ imbfrd.jichoq(1086);
                                break;
                            case -117:
                                if (string.Concat(text, imbfrc.jichon(5092)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmu.symacw(seed, key, context);
                                }
                                branch = -29 ^ imbfrd.jichoq(1086);
                                break;
                            case -116:
                                text = remainder.ToString(imbfrc.jichon(5065));
                                branch = -27 ^ imbfrd.jichoq(1086);
                                break;
                            case -115:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // An unmatched branch sets state to -28 and continues. The next
                                // top-of-loop XOR turns it into -28 ^ imbfrd.jichoq(1087).
                                state = -28;
                                continue;
                        }
                        break;
                    case -107:
                        state = -30;
                        continue;
                    case -106:
                        branch ^= imbfrd.jichoq(1086);
                        break;
                }
                state = imbfoq.gwvfer(113);
            }
        }
        return imbfmu.symacw(seed, key, context);
    }
}
