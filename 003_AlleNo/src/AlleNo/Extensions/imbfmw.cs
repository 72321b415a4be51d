/*
 * Reduces the seed modulo imbfrd.jichoq(1014) and gates it on imbfrd.jichoq(63). Inside the gate
 * it may XOR the seed, takes a remainder and loops. It then passes the seed, key and context to
 * imbfmx.bkswie. The fixed alternative is imbfrd.jichoq(0) != 0, returned from the branch labelled
 * 120. State starts at 29 and is XORed with imbfrd.jichoq(34). Branch is keyed to
 * imbfrd.jichoq(1086).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfmw
{
    internal static bool taadse(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(1014);
        if ((decimal)seed < new decimal(imbfrd.jichoq(63)))
        {
            // The guarded XOR happens before the remainder is taken, so it also changes the text
            // formatted below.
            if (seed % (ulong)(long)imbfrd.jichoq(1015) < (ulong)(long)imbfrd.jichoq(1016))
            {
                seed ^= (ulong)imbfrd.jichoq(1017);
            }
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(1018);
            int branch = imbfrd.jichoq(1033);
            int state = 29;
            for (; ; )
            {
                state ^= imbfrd.jichoq(34);
                switch (state)
                {
                    case 111:
                        branch = imbfrd.jichoq(1033);
                        state = 29;
                        continue;
                    case 112:
                        switch (branch)
                        {
                            case 117:
                                branch = 27 ^ imbfrd.jichoq(1086);
                                break;
                            case 118:
                                if (string.Concat(text, imbfrc.jichon(5029)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmx.bkswie(seed, key, context);
                                }
                                branch = 22 ^ imbfrd.jichoq(1086);
                                break;
                            case 119:
                                text = remainder.ToString(imbfrc.jichon(5014));
                                // The XOR step in case 114 turns this into imbfrd.jichoq(128),
                                // which is the same call used as the gate threshold above.
                                branch = imbfrd.jichoq(128) ^ imbfrd.jichoq(1086);
                                break;
                            case 120:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                // State is set to 0 and the loop continues, so the next value
                                // tested is exactly imbfrd.jichoq(34).
                                state = 0;
                                continue;
                        }
                        break;
                    case 113:
                        // This case loads state from imbfrd.jichoq(487) and continues, skipping
                        // the bottom reset.
                        state = imbfrd.jichoq(487);
                        continue;
                    case 114:
                        branch ^= imbfrd.jichoq(1086);
                        break;
                }
                state = imbfrd.jichoq(656);
            }
        }
        // The gate is skipped when the reduced seed is not below the threshold. The seed then goes
        // on unchanged by any XOR, and the loop never runs.
        return imbfmx.bkswie(seed, key, context);
    }
}
