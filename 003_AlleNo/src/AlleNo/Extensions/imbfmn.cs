/*
 * Reduces the seed modulo imbfrd.jichoq(979). If it is under imbfrd.jichoq(495), the method runs
 * the guarded XOR, the remainder and the state loop. The reduced seed, key and context are then
 * forwarded to imbfmo.cjqhdq, unless the branch labelled 113 returns imbfrd.jichoq(0) != 0.
 * Control moves through two ints, state and branch. State is XORed with imbfrd.jichoq(990) at the
 * top of each pass. Branch is keyed to imbfrd.jichoq(33).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmn
{
    internal static bool rywbtu(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(979);
        if ((decimal)seed < new decimal(imbfrd.jichoq(495)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(655) < (ulong)(long)imbfrd.jichoq(516))
            {
                seed ^= (ulong)imbfrd.jichoq(980);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(981);
            int branch = imbfrd.jichoq(1061);
            // State starts at 0, and 0 XOR x is x, so the first state tested is just
            // imbfrd.jichoq(990).
            int state = 0;
            for (; ; )
            {
                state ^= imbfrd.jichoq(990);
                switch (state)
                {
                    case 109:
                        switch (branch)
                        {
                            case 110:
                                if (string.Concat(text, imbfrc.jichon(4952)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmo.cjqhdq(seed, key, context);
                                }
                                branch = 2 ^ imbfrd.jichoq(33);
                                break;
                            case 111:
                                text = remainder.ToString(imbfrc.jichon(4941));
                                // The key step in case 112 turns this into imbfrd.jichoq(481). The
                                // same call also resets state at the bottom of the loop.
                                branch = imbfrd.jichoq(481) ^ imbfrd.jichoq(33);
                                break;
                            case 112:
                                branch = 3 ^ imbfrd.jichoq(33);
                                break;
                            case 113:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // A branch with no case sets state to 31 and continues. The top of
                                // the loop then tests 31 ^ imbfrd.jichoq(990).
                                state = 31;
                                continue;
                        }
                        break;
                    case 110:
                        // Case 110 loads state from imbfrd.jichoq(487) and continues, skipping the
                        // bottom reset.
                        state = imbfrd.jichoq(487);
                        continue;
                    case 111:
                        branch = imbfrd.jichoq(1061);
                        state = 0;
                        continue;
                    case 112:
                        branch ^= imbfrd.jichoq(33);
                        break;
                }
                state = imbfrd.jichoq(481);
            }
        }
        return imbfmo.cjqhdq(seed, key, context);
    }
}
