/*
 * Reduces the seed modulo imbfrd.jichoq(985) and, below imbfrd.jichoq(501), runs the guarded XOR
 * and the state loop. It then forwards to imbfmq.nsvlex with the same key and context. Its one
 * fixed result is imbfrd.jichoq(0) != 0, returned from the branch labelled 122. State starts from
 * imbfqj.uhcbvp(84), and case -117 reloads it from the same call. Branch is keyed to
 * imbfrd.jichoq(558).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmp
{
    internal static bool yajqii(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(985);
        if ((decimal)seed < new decimal(imbfrd.jichoq(501)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(986) < (ulong)(long)imbfrd.jichoq(12))
            {
                seed ^= (ulong)imbfrd.jichoq(987);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(988);
            int branch = imbfrd.jichoq(48);
            int state = imbfqj.uhcbvp(84);
            for (; ; )
            {
                state ^= imbfrd.jichoq(32);
                switch (state)
                {
                    case -117:
                        branch = imbfrd.jichoq(48);
                        state = imbfqj.uhcbvp(84);
                        continue;
                    case -116:
                        // State is set to -32 and the loop continues, skipping the reset at the
                        // bottom.
                        state = -32;
                        continue;
                    case -115:
                        switch (branch)
                        {
                            case 119:
                                branch = 6 ^ imbfrd.jichoq(558);
                                break;
                            case 120:
                                // Case labels run in whatever order the branch values produce, not
                                // in the order written. So the length test in case 121 may see
                                // text still null.
                                text = remainder.ToString(imbfrc.jichon(4914));
                                // The XOR step in case -114 turns this back into
                                // imbfrd.jichoq(28).
                                branch = imbfrd.jichoq(28) ^ imbfrd.jichoq(558);
                                break;
                            case 121:
                                if (string.Concat(text, imbfrc.jichon(4916)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmq.nsvlex(seed, key, context);
                                }
                                branch = 11 ^ imbfrd.jichoq(558);
                                break;
                            case 122:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                state = -25;
                                continue;
                        }
                        break;
                    case -114:
                        branch ^= imbfrd.jichoq(558);
                        break;
                }
                // The bottom reset comes from imbfoq.gwvfer(115), while the start and restart
                // values come from imbfqj.uhcbvp(84).
                state = imbfoq.gwvfer(115);
            }
        }
        return imbfmq.nsvlex(seed, key, context);
    }
}
