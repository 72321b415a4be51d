/*
 * Applies the same reduce, compare and loop steps as the stages before it, using its own set of
 * imbfrd.jichoq indices. It hands the reduced seed, key and context to imbfmm.bspryp. Its only
 * other result is imbfrd.jichoq(0) != 0, which comes from the branch labelled 122. The state value
 * is XORed with imbfrd.jichoq(35) at the top of each pass. Branch values are keyed to
 * imbfrd.jichoq(1086).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class imbfml
{
    internal static bool banang(ulong seed, string key, imbfpe context)
    {
        string text = default;
        seed %= (ulong)(long)imbfrd.jichoq(971);
        if ((decimal)seed < new decimal(imbfrd.jichoq(62)))
        {
            if (seed % (ulong)(long)imbfrd.jichoq(36) < (ulong)(long)imbfrd.jichoq(972))
            {
                seed ^= (ulong)imbfrd.jichoq(973);
            }
            // The remainder is read only by the formatting case, so the bound on text depends on
            // this divisor.
            ulong remainder = seed % (ulong)(long)imbfrd.jichoq(974);
            int branch = imbfrd.jichoq(11);
            int state = 12;
            for (; ; )
            {
                state ^= imbfrd.jichoq(35);
                switch (state)
                {
                    case 117:
                        branch = imbfrd.jichoq(11);
                        state = 12;
                        continue;
                    case 118:
                        // Continue skips the bottom reset, so the next value tested is 2 ^
                        // imbfrd.jichoq(35).
                        state = 2;
                        continue;
                    case 119:
                        switch (branch)
                        {
                            case 119:
                                // Text is null until the formatting case runs. string.Concat
                                // treats null as empty, and ToArray().Count() equals the string's
                                // Length.
                                if (string.Concat(text, imbfrc.jichon(4737)).ToArray().Count() >= imbfrd.jichoq(6))
                                {
                                    return imbfmm.bspryp(seed, key, context);
                                }
                                branch = 20 ^ imbfrd.jichoq(1086);
                                break;
                            case 120:
                                text = remainder.ToString(imbfrc.jichon(4979));
                                branch = 25 ^ imbfrd.jichoq(1086);
                                break;
                            case 121:
                                // Once case 120 has applied its XOR, branch holds
                                // imbfrd.jichoq(476).
                                branch = imbfrd.jichoq(476) ^ imbfrd.jichoq(1086);
                                break;
                            case 122:
                                return imbfrd.jichoq(0) != 0;
                            default:
                                state = imbfrd.jichoq(1);
                                continue;
                        }
                        break;
                    case 120:
                        branch ^= imbfrd.jichoq(1086);
                        break;
                }
                // Every pass that reaches this line replaces state with the same value, whatever
                // it was before.
                state = imbfrd.jichoq(6);
            }
        }
        return imbfmm.bspryp(seed, key, context);
    }
}
