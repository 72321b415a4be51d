/*
 * Continues the chain with one more reduce-and-test step and then calls udrlwt.vhgasi. The seed is
 * reduced modulo a table value, and a result under a second value runs a loop driven by two
 * integers. Dispatch picks the arm and state picks the action inside the -119 arm. The loop either
 * returns a fixed table boolean or breaks, and breaking reaches the same forwarding call as the
 * skip branch. Any XOR applied to the seed on the way is carried forward.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlws
    {
        internal static bool vaxexp(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(550);
            int branch;
            // When the reduced seed is not below this bound, none of the loop runs and the seed is
            // forwarded directly.
            if (seed < (decimal)udrmes.kmpgxu(551))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(552) < (ulong)udrmes.kmpgxu(553))
                {
                    // This conditional XOR is the only change to the seed beyond the modulo, and
                    // it persists into the forwarded call.
                    seed ^= (ulong)udrmes.kmpgxu(554);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(555);
                int state = udrmes.kmpgxu(33);
                int dispatch = -2;
                while (true)
                {
                    // Each iteration XORs dispatch before testing it, so the literal arm values
                    // describe post-XOR results, not stored ones.
                    dispatch ^= udrmes.kmpgxu(35);
                    if (dispatch == -121)
                    {
                        dispatch = udrmcd.eknvkw(89);
                        continue;
                    }
                    else if (dispatch == -120)
                    {
                        state = udrmes.kmpgxu(33);
                        dispatch = -2;
                        continue;
                    }
                    else if (dispatch == -119)
                    {
                        if (state == 116)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(43064));
                            state = 15;
                        }
                        else if (state == 117)
                        {
                            state = udrmes.kmpgxu(45);
                        }
                        else if (state == 118)
                        {
                            // Reaching break requires the concatenated length to meet a table
                            // value; otherwise state is set for the next pass.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(43070))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = 14;
                        }
                        else if (state == 119)
                        {
                            // This return ends the chain here, so later links never see the seed
                            // on this path.
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = -4;
                            continue;
                        }
                    }
                    else if (dispatch != -118)
                    {
                        dispatch = IronXL.WorksheetsCollection.kfxysz(93);
                        continue;
                    }
                    state ^= udrmes.kmpgxu(1091);
                    dispatch = IronXL.WorksheetsCollection.kfxysz(93);
                }
            }
            return udrlwt.vhgasi(seed, licenseKey, product);
        }
    }
}
