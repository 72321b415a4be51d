/*
 * Repeats the reduce-then-maybe-scramble step of the previous link with its own table indices and
 * then forwards to udrlws.vaxexp. The seed is taken modulo one table value, and only a result
 * below a second table value enters the dispatch loop. In that loop the state either breaks toward
 * the forwarding call or returns a fixed table-derived boolean. The key and product pass through
 * untouched; only the seed can change before it is handed on.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwr
    {
        internal static bool bqtqqy(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(545);
            int branch;
            // Seeds at or above this threshold skip the loop and are forwarded in their reduced
            // form.
            if (seed < (decimal)udrmes.kmpgxu(31))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(546) < (ulong)udrmes.kmpgxu(547))
                {
                    // The XOR applies only when the seed's residue under one table value is below
                    // another, and the changed seed is what gets forwarded.
                    seed ^= (ulong)udrmes.kmpgxu(548);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(549);
                int state = IronXL.WorksheetsCollection.kfxysz(88);
                int dispatch = -6;
                while (true)
                {
                    // Dispatch is re-XORed on every pass; non-matching values either take a fresh
                    // value from a lookup or restart from the initial state.
                    dispatch ^= udrmes.kmpgxu(1088);
                    if (dispatch == -124)
                    {
                        state = IronXL.WorksheetsCollection.kfxysz(88);
                        dispatch = -6;
                        continue;
                    }
                    else if (dispatch == -123)
                    {
                        dispatch = udrmcd.eknvkw(90);
                        continue;
                    }
                    else if (dispatch == -122)
                    {
                        if (state == -116)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43503));
                            state = -3;
                        }
                        else if (state == -115)
                        {
                            state = -2;
                        }
                        else if (state == -114)
                        {
                            // Only this test can break to the forwarding call; text stays null
                            // unless the -116 state ran first, and concatenation treats null as
                            // empty.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43501))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = -4;
                        }
                        else if (state == -113)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = -7;
                            continue;
                        }
                    }
                    else if (dispatch != -121)
                    {
                        dispatch = IronXL.WorksheetsCollection.kfxysz(103);
                        continue;
                    }
                    // This is the only XOR update of state, reached when dispatch equals -121
                    // after its own XOR.
                    state ^= udrmes.kmpgxu(1086);
                    dispatch = IronXL.WorksheetsCollection.kfxysz(103);
                }
            }
            return udrlws.vaxexp(seed, licenseKey, product);
        }
    }
}
