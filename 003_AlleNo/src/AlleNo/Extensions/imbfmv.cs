/*
 * Reduces the seed modulo imbfrd.jichoq(1010) and checks it against imbfrd.jichoq(128). Inside the
 * gate it may XOR the seed, formats a remainder and loops. It forwards to imbfmw.taadse with the
 * same key and context. The other result is imbfrd.jichoq(0) != 0, from the branch labelled 119.
 * State starts at -27 and is XORed with imbfrd.jichoq(1087). Branch is keyed to
 * imbfrd.jichoq(1020).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmv
{
    internal static bool cuaitg(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(1010);
        if ((decimal)seed < new decimal(imbfrd.jichoq(128)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(40) < (ulong)(long)imbfrd.jichoq(1011))
            {
                seed ^= (ulong)imbfrd.jichoq(1012);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(1013);
            // Branch starts at imbfrd.jichoq(0), and case -112 reloads it from the same call.
            int branch = imbfrd.jichoq(0);
            int state = -27;
            for (; ; )
            {
                state ^= imbfrd.jichoq(1087);
                switch (state)
                {
                    case -113:
                        switch (branch)
                        {
                            case 116:
                                if (string.Concat(text, imbfrc.jichon(5054)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmw.taadse(seed, key, context);
                                }
                                branch = 2 ^ imbfrd.jichoq(1020);
                                break;
                            case 117:
                                text = remainder.ToString(imbfrc.jichon(5027));
                                branch = 1 ^ imbfrd.jichoq(1020);
                                break;
                            case 118:
                                // After the XOR in case -110, branch equals imbfrd.jichoq(6). This
                                // is the same call that sets the length threshold.
                                branch = imbfrd.jichoq(6) ^ imbfrd.jichoq(1020);
                                break;
                            case 119:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                state = -25;
                                continue;
                        }
                        break;
                    case -112:
                        branch = imbfrd.jichoq(0);
                        state = -27;
                        continue;
                    case -111:
                        // State comes from imbfqj.uhcbvp(80) here, and the loop continues.
                        state = imbfqj.uhcbvp(80);
                        continue;
                    case -110:
                        branch ^= imbfrd.jichoq(1020);
                        break;
                }
                state = imbfdp.iuugxj(104);
            }
        }
        return imbfmw.taadse(seed, key, context);
    }
}
