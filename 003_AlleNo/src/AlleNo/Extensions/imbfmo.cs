/*
 * Gates the seed in the same way: it reduces it modulo imbfrd.jichoq(982) and checks it against
 * imbfrd.jichoq(39). It then forwards the seed, with key and context unchanged, to imbfmp.yajqii.
 * The only result not taken from that call is imbfrd.jichoq(0) != 0, from the branch labelled 118.
 * The outer cases are negative because the starting state is -30. XOR acts on all 32 bits,
 * including the sign.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmo
{
    internal static bool cjqhdq(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(982);
        if ((decimal)seed < new decimal(imbfrd.jichoq(39)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(57) < (ulong)(long)imbfrd.jichoq(402))
            {
                seed ^= (ulong)imbfrd.jichoq(983);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(984);
            int branch = imbfrd.jichoq(7);
            // Case -109 restores this -30 along with the starting branch, which restarts the
            // loop's sequence.
            int state = -30;
            for (; ; )
            {
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case -109:
                        branch = imbfrd.jichoq(7);
                        state = -30;
                        continue;
                    case -108:
                        switch (branch)
                        {
                            case 115:
                                // Case -106 applies the XOR with imbfrd.jichoq(558), leaving
                                // branch equal to imbfrd.jichoq(5).
                                branch = imbfrd.jichoq(5) ^ imbfrd.jichoq(558);
                                break;
                            case 116:
                                if (string.Concat(text, imbfrc.jichon(4943)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmp.yajqii(seed, key, context);
                                }
                                branch = 7 ^ imbfrd.jichoq(558);
                                break;
                            case 117:
                                text = remainder.ToString(imbfrc.jichon(4912));
                                branch = 5 ^ imbfrd.jichoq(558);
                                break;
                            case 118:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // An unmatched branch sets state to -25 and continues. The next
                                // pass tests -25 ^ imbfrd.jichoq(35).
                                state = -25;
                                continue;
                        }
                        break;
                    case -107:
                        // This case takes state from imbfoq.gwvfer(115) rather than from a
                        // literal.
                        state = imbfoq.gwvfer(115);
                        continue;
                    case -106:
                        branch ^= imbfrd.jichoq(558);
                        break;
                }
                // After each pass through this line, state becomes imbfdp.iuugxj(97), and the next
                // top-of-loop XOR acts on that.
                state = imbfdp.iuugxj(97);
            }
        }
        return imbfmp.yajqii(seed, key, context);
    }
}
