/*
 * Applies one further modulo and threshold test to the seed and then forwards to udrlwz.mukhho.
 * When the reduced seed is below the threshold, it may be XORed, and a dispatch loop then steps
 * state through its steps. Those steps are a reassignment, formatting the remainder into text, a
 * length test that can break, and a fixed table boolean return. Breaking or skipping the loop both
 * reach the forwarding call with the current seed.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwy
    {
        internal static bool cvkvhb(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(579);
            int branch;
            // A reduced seed at or above this table value goes straight to the forwarding call.
            if (seed < (decimal)udrmes.kmpgxu(39))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(580) < (ulong)udrmes.kmpgxu(552))
                {
                    // The XOR fires only when the residue test passes, and it changes the value
                    // forwarded later.
                    seed ^= (ulong)udrmes.kmpgxu(581);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(582);
                int state = udrmes.kmpgxu(1);
                int dispatch = 13;
                while (true)
                {
                    // Dispatch is XORed on each pass; only dispatch 123 after the XOR leads to the
                    // state update at the bottom.
                    dispatch ^= udrmes.kmpgxu(838);
                    if (dispatch == 120)
                    {
                        if (state == 123)
                        {
                            state = udrmes.kmpgxu(4);
                        }
                        else if (state == 124)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(46566));
                            state = 0;
                        }
                        else if (state == 125)
                        {
                            // Concatenation with a null text yields just the suffix, so this test
                            // does not throw before text is set.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(46564))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = 3;
                        }
                        else if (state == 126)
                        {
                            // Returning here ends the chain without reaching udrlwz.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = 15;
                            continue;
                        }
                    }
                    else if (dispatch == 121)
                    {
                        state = udrmes.kmpgxu(1);
                        dispatch = 13;
                        continue;
                    }
                    else if (dispatch == 122)
                    {
                        dispatch = udrmes.kmpgxu(45);
                        continue;
                    }
                    else if (dispatch != 123)
                    {
                        dispatch = udrmes.kmpgxu(46);
                        continue;
                    }
                    state ^= udrmes.kmpgxu(1088);
                    dispatch = udrmes.kmpgxu(46);
                }
            }
            return udrlwz.mukhho(seed, licenseKey, product);
        }
    }
}
