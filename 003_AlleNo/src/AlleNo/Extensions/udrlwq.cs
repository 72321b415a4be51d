/*
 * Reduces the incoming seed modulo a table value and, only when the result falls below a second
 * table value, runs a small dispatch-driven state machine over it. That machine ends in one of two
 * ways: it returns a fixed boolean taken from the table, or it breaks out to the forwarding call.
 * On the break path, and whenever the reduced seed is not below the threshold, the seed goes on
 * with the key and product to udrlwr.bqtqqy. The seed may have been altered by XOR on the way.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwq
    {
        internal static bool jvuhie(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(540);
            int branch;
            // The ulong is widened to decimal for this test, so no value is truncated; branch 1
            // skips the state machine and forwards at once.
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
                if (seed % (ulong)udrmes.kmpgxu(541) < (ulong)udrmes.kmpgxu(542))
                {
                    // This XOR changes the seed itself, so the altered value, not only the local
                    // remainder, is what reaches the next method.
                    seed ^= (ulong)udrmes.kmpgxu(543);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(544);
                int state = udrmes.kmpgxu(38);
                int dispatch = 2;
                while (true)
                {
                    // Dispatch is XORed with the same table value on every pass, so arms run only
                    // when the XORed value matches; other values are reset and the loop retries.
                    dispatch ^= udrmes.kmpgxu(1089);
                    if (dispatch == 123)
                    {
                        if (state == 124)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43508));
                            state = 8;
                        }
                        else if (state == 125)
                        {
                            // Concatenation treats a null text as empty, so this count cannot
                            // throw before text is set; break leads to the forwarding call below.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43514))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = 10;
                        }
                        else if (state == 126)
                        {
                            state = udrmes.kmpgxu(37);
                        }
                        else if (state == 127)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = 0;
                            continue;
                        }
                    }
                    else if (dispatch == 124)
                    {
                        state = udrmes.kmpgxu(38);
                        dispatch = 2;
                        continue;
                    }
                    else if (dispatch == 125)
                    {
                        dispatch = 1;
                        continue;
                    }
                    else if (dispatch != 126)
                    {
                        dispatch = udrmes.kmpgxu(44);
                        continue;
                    }
                    // State is XOR-advanced only here; the 123 arm changes it by direct
                    // assignment.
                    state ^= udrmes.kmpgxu(1024);
                    dispatch = udrmes.kmpgxu(44);
                }
            }
            return udrlwr.bqtqqy(seed, licenseKey, product);
        }
    }
}
