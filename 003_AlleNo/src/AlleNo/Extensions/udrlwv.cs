/*
 * Applies another seed reduction and conditional scramble, then forwards to udrlww.xnomvj. A seed
 * reduced below the threshold enters a loop whose dispatch value is XORed each pass to pick an
 * arm. Within the 118 arm, state selects whether to format the remainder, test text length,
 * reassign state or return a fixed table boolean. Both the loop's break and the skip branch
 * forward the same seed, key and product.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwv
    {
        internal static bool vqqcez(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(566);
            int branch;
            // Reduced seeds at or above this table value never enter the loop.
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
                if (seed % (ulong)udrmes.kmpgxu(567) < (ulong)udrmes.kmpgxu(448))
                {
                    // This XOR depends on a residue test and alters the seed that is passed on.
                    seed ^= (ulong)udrmes.kmpgxu(568);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(569);
                int state = udrmes.kmpgxu(43);
                int dispatch = 5;
                while (true)
                {
                    // Dispatch is rewritten through XOR every iteration, so its literal
                    // comparisons refer to values after the XOR.
                    dispatch ^= udrmes.kmpgxu(1089);
                    if (dispatch == 118)
                    {
                        if (state == 116)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43087));
                            state = 14;
                        }
                        else if (state == 117)
                        {
                            // Concatenating a null text is safe in C#; this test decides whether
                            // control leaves toward the forward call.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43085))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = udrmes.kmpgxu(45);
                        }
                        else if (state == 118)
                        {
                            state = 13;
                        }
                        else if (state == 119)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = 11;
                            continue;
                        }
                    }
                    else if (dispatch == 119)
                    {
                        state = udrmes.kmpgxu(43);
                        dispatch = 5;
                        continue;
                    }
                    else if (dispatch == 120)
                    {
                        dispatch = udrmes.kmpgxu(7);
                        continue;
                    }
                    else if (dispatch != 121)
                    {
                        dispatch = udrmes.kmpgxu(34);
                        continue;
                    }
                    // The bottom XOR of state runs only for dispatch 121; the other arms continue
                    // or assign state directly.
                    state ^= udrmes.kmpgxu(1015);
                    dispatch = udrmes.kmpgxu(34);
                }
            }
            return udrlww.xnomvj(seed, licenseKey, product);
        }
    }
}
