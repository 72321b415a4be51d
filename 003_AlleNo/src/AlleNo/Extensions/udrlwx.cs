/*
 * Runs another reduce-and-test step on the seed and hands on to udrlwy.cvkvhb. The seed is taken
 * modulo a table value and, if below a second one, may be XORed before a remainder is computed. A
 * dispatch loop then steps a state value through its steps. Those steps are a reassignment,
 * formatting the remainder, a text-length test that can break, and a return of a fixed table
 * boolean. Breaking and skipping both reach the forwarding call.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwx
    {
        internal static bool guvpeh(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(574);
            int branch;
            // The threshold here is drawn from the table like the modulus; a seed not below it
            // forwards unchanged beyond the modulo.
            if (seed < (decimal)udrmes.kmpgxu(546))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(575) < (ulong)udrmes.kmpgxu(576))
                {
                    // This conditional XOR is carried into the forwarded seed.
                    seed ^= (ulong)udrmes.kmpgxu(577);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(578);
                int state = udrmes.kmpgxu(46);
                int dispatch = 13;
                while (true)
                {
                    // Dispatch is XORed every iteration, so the arms compare post-XOR values; the
                    // 122 case alone updates state by XOR.
                    dispatch ^= udrmes.kmpgxu(1090);
                    if (dispatch == 119)
                    {
                        if (state == 115)
                        {
                            state = 9;
                        }
                        else if (state == 116)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(46579));
                            state = 15;
                        }
                        else if (state == 117)
                        {
                            // A null text contributes nothing to the concatenation, so this count
                            // works before state 116 has set text.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(46577))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = 12;
                        }
                        else if (state == 118)
                        {
                            // This returned value depends only on the table, not on the key or
                            // seed.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = 15;
                            continue;
                        }
                    }
                    else if (dispatch == 120)
                    {
                        state = udrmes.kmpgxu(46);
                        dispatch = 13;
                        continue;
                    }
                    else if (dispatch == 121)
                    {
                        dispatch = udrmes.kmpgxu(46);
                        continue;
                    }
                    else if (dispatch != 122)
                    {
                        dispatch = udrmes.kmpgxu(0);
                        continue;
                    }
                    state ^= udrmes.kmpgxu(966);
                    dispatch = udrmes.kmpgxu(0);
                }
            }
            return udrlwy.cvkvhb(seed, licenseKey, product);
        }
    }
}
