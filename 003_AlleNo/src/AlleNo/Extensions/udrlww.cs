/*
 * Continues the chain with a modulo-and-threshold step over the seed and then calls udrlwx.guvpeh.
 * Below the threshold, a dispatch loop runs in which state steps through formatting the remainder,
 * testing the text length and possibly returning a fixed table boolean. A break in the loop, or a
 * seed at or above the threshold, leads to the forwarding call. The forwarded seed includes any
 * conditional XOR applied here.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlww
    {
        internal static bool xnomvj(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(570);
            int branch;
            // Widening to decimal keeps the full ulong value, so large seeds compare correctly.
            if (seed < (decimal)udrmes.kmpgxu(16))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(571) < (ulong)udrmes.kmpgxu(14))
                {
                    // The seed keeps this XOR for the rest of the chain, not only within this
                    // method.
                    seed ^= (ulong)udrmes.kmpgxu(572);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(573);
                int state = udrmes.kmpgxu(37);
                int dispatch = -4;
                while (true)
                {
                    // Each pass XORs dispatch; values matching no arm are reloaded from a lookup
                    // before the next XOR.
                    dispatch ^= udrmes.kmpgxu(1086);
                    if (dispatch == -116)
                    {
                        state = udrmes.kmpgxu(37);
                        dispatch = -4;
                        continue;
                    }
                    else if (dispatch == -115)
                    {
                        if (state == 124)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43177));
                            state = 9;
                        }
                        else if (state == 125)
                        {
                            state = 10;
                        }
                        else if (state == 126)
                        {
                            // Null text concatenates as empty; meeting the table length bound
                            // breaks out toward the forward call.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43183))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = udrmes.kmpgxu(18);
                        }
                        else if (state == 127)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = -1;
                            continue;
                        }
                    }
                    else if (dispatch == -114)
                    {
                        dispatch = -3;
                        continue;
                    }
                    else if (dispatch != -113)
                    {
                        dispatch = udrmcd.eknvkw(91);
                        continue;
                    }
                    // Only dispatch -113 reaches this XOR update of state.
                    state ^= udrmes.kmpgxu(1090);
                    dispatch = udrmcd.eknvkw(91);
                }
            }
            return udrlwx.guvpeh(seed, licenseKey, product);
        }
    }
}
