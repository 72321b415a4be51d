/*
 * Performs one more reduce-and-test pass over the seed and then calls udrlwv.vqqcez. The seed is
 * reduced modulo a table value. Below a second value, it runs a loop in which dispatch chooses an
 * arm and state chooses a step: reset, format the remainder into text, test the text length, or
 * return a fixed table boolean. A break in that loop and the skip branch both arrive at the same
 * forwarding call, passing the possibly altered seed.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwu
    {
        internal static bool iyxvgv(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(562);
            int branch;
            // The ulong-to-decimal comparison is exact; a failing test skips straight to the
            // forward call.
            if (seed < (decimal)udrmes.kmpgxu(201))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(563) < (ulong)udrmes.kmpgxu(482))
                {
                    // The conditional XOR rewrites the seed for every later link, not only for the
                    // local remainder.
                    seed ^= (ulong)udrmes.kmpgxu(564);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(565);
                int state = udrmes.kmpgxu(6);
                int dispatch = -14;
                while (true)
                {
                    // Non-matching dispatch values fall to the last else, which reloads dispatch
                    // from a lookup before the next XOR.
                    dispatch ^= udrmes.kmpgxu(1089);
                    if (dispatch == -117)
                    {
                        state = udrmes.kmpgxu(6);
                        dispatch = -14;
                        continue;
                    }
                    else if (dispatch == -116)
                    {
                        if (state == 117)
                        {
                            state = 0;
                        }
                        else if (state == 118)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43132));
                            state = 2;
                        }
                        else if (state == 119)
                        {
                            // Only this length test can break out; text is null until state 118
                            // has formatted the remainder.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43106))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = 13;
                        }
                        else if (state == 120)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = udrmcd.eknvkw(94);
                            continue;
                        }
                    }
                    else if (dispatch == -115)
                    {
                        dispatch = -15;
                        continue;
                    }
                    else if (dispatch != -114)
                    {
                        dispatch = udrmcd.eknvkw(86);
                        continue;
                    }
                    // State changes by XOR only when dispatch is -114 after its own XOR.
                    state ^= udrmes.kmpgxu(1024);
                    dispatch = udrmcd.eknvkw(86);
                }
            }
            return udrlwv.vqqcez(seed, licenseKey, product);
        }
    }
}
