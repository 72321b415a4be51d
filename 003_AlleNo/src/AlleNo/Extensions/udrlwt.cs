/*
 * Adds a further modulo-and-threshold step to the seed and forwards to udrlwu.iyxvgv. A reduced
 * seed below the threshold first goes through a dispatch loop. That loop may format the remainder
 * into text, test the text's length, return a fixed table boolean, or break to the forwarding
 * call. The key and product are only passed along; the seed is the one value this step can modify.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwt
    {
        internal static bool vhgasi(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(556);
            int branch;
            // A reduced seed at or above this table value bypasses the loop entirely.
            if (seed < (decimal)udrmes.kmpgxu(557))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(558) < (ulong)udrmes.kmpgxu(559))
                {
                    // The seed is XORed only when its residue under one table value is below
                    // another; later links receive this modified seed.
                    seed ^= (ulong)udrmes.kmpgxu(560);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(561);
                int state = udrmes.kmpgxu(18);
                int dispatch = -12;
                while (true)
                {
                    // Dispatch is XORed on each pass; only the -116 value leads to the state XOR
                    // at the bottom.
                    dispatch ^= udrmes.kmpgxu(705);
                    if (dispatch == -119)
                    {
                        if (state == 117)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43034));
                            state = 11;
                        }
                        else if (state == 118)
                        {
                            // A null text concatenates as empty, so this check is valid even
                            // before the 117 state has set text.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43023))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = udrmes.kmpgxu(8);
                        }
                        else if (state == 119)
                        {
                            state = 10;
                        }
                        else if (state == 120)
                        {
                            // The constant returned here comes from the table rather than from the
                            // seed or key.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = -13;
                            continue;
                        }
                    }
                    else if (dispatch == -118)
                    {
                        dispatch = IronXL.WorksheetsCollection.kfxysz(113);
                        continue;
                    }
                    else if (dispatch == -117)
                    {
                        state = udrmes.kmpgxu(18);
                        dispatch = -12;
                        continue;
                    }
                    else if (dispatch != -116)
                    {
                        dispatch = udrmcd.eknvkw(95);
                        continue;
                    }
                    state ^= udrmes.kmpgxu(1088);
                    dispatch = udrmcd.eknvkw(95);
                }
            }
            return udrlwu.iyxvgv(seed, licenseKey, product);
        }
    }
}
