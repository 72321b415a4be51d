/*
 * Reduces the seed modulo imbfrd.jichoq(967). Only when the result is under imbfrd.jichoq(45) does
 * a guarded XOR, a remainder and a state loop run before the forward call. Every result that is
 * not fixed comes from imbfml.banang, called with the reduced seed and the unchanged key and
 * context. The one other outcome is imbfrd.jichoq(0) != 0. Branch values here come from
 * imbfdp.iuugxj and imbfqj.uhcbvp as well as from imbfrd.jichoq.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmk
{
    internal static bool qdpkof(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(967);
        if ((decimal)seed < new decimal(imbfrd.jichoq(45)))
        {
            // The XOR runs only when one remainder falls below another. It changes both the seed
            // that is forwarded and the remainder formatted into text below.
            if (seed % (ulong)(long)imbfrd.jichoq(968) < (ulong)(long)imbfrd.jichoq(59))
            {
                seed ^= (ulong)imbfrd.jichoq(969);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(970);
            // Case 112 reloads branch and state with these same starting values, so reaching it
            // restarts the sequence.
            int branch = imbfdp.iuugxj(90);
            int state = 29;
            for (; ; )
            {
                state ^= imbfrd.jichoq(1086);
                switch (state)
                {
                    case 112:
                        branch = imbfdp.iuugxj(90);
                        state = 29;
                        continue;
                    case 113:
                        switch (branch)
                        {
                            case -119:
                                // After case 115 XORs with imbfrd.jichoq(583), branch equals
                                // imbfqj.uhcbvp(87).
                                branch = imbfqj.uhcbvp(87) ^ imbfrd.jichoq(583);
                                break;
                            case -118:
                                if (string.Concat(text, imbfrc.jichon(4762)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfml.banang(seed, key, context);
                                }
                                branch = -2 ^ imbfrd.jichoq(583);
                                break;
                            case -117:
                                text = remainder.ToString(imbfrc.jichon(4751));
                                branch = -8 ^ imbfrd.jichoq(583);
                                break;
                            case -116:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // A branch with no matching case sets state to 30 and uses
                                // continue. This skips the reset at the bottom, so the next pass
                                // XORs 30 itself.
                                state = 30;
                                continue;
                        }
                        break;
                    case 114:
                        state = 28;
                        continue;
                    case 115:
                        branch ^= imbfrd.jichoq(583);
                        break;
                }
                state = imbfrd.jichoq(656);
            }
        }
        return imbfml.banang(seed, key, context);
    }
}
