/*
 * Continues the chain from imdkcu.vnhojb to imdkcw.cgdluo, using its own divisors and thresholds.
 * The value is reduced and optionally XORed. When it is below a bound, a loop keyed on state and
 * step formats a remainder with a looked-up format string and checks the length of text plus a
 * suffix against a minimum. The loop then either exits normally or returns early, which ends the
 * chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcv
    {
        internal static bool iorqkj(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1007);

            if ((decimal)value < imdkgw.cmwfsg(124))
            {
                // The XOR branch depends on value's residue under a different divisor. It only
                // touches values whose residue falls below the threshold.
                if (value % (ulong)(long)imdkgw.cmwfsg(1008) < (ulong)(long)imdkgw.cmwfsg(1009))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1010);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1011);
                // Here step starts negative, from imdkeg.abirrp, and its inner cases are negative
                // too. The literals assigned to it, such as -6, are compared only after the XOR at
                // the bottom.
                int step = imdkeg.abirrp(66);
                int state = 8;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(483);
                    switch (state)
                    {
                        case 104:
                            state = 11;
                            continue;
                        case 105:
                            switch (step)
                            {
                                case -100:
                                    text = remainder.ToString(imdkgv.cmwfsd(11096));
                                    step = -6;
                                    advance = true;
                                    break;
                                case -99:
                                    step = -7;
                                    advance = true;
                                    break;
                                case -98:
                                    if (string.Concat(text, imdkgv.cmwfsd(11102)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -5;
                                    advance = true;
                                    break;
                                case -97:
                                    // This return bypasses the loop's exit and the call to
                                    // imdkcw.cgdluo.
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = 9;
                                continue;
                            }
                            break;
                        case 106:
                            step = imdkeg.abirrp(66);
                            state = 8;
                            continue;
                        case 107:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(47);
                    }
                    state = imdkgw.cmwfsg(34);
                }
            }

            // key and context are passed along as received; only value has been changed by this
            // stage.
            return imdkcw.cgdluo(value, key, context);
        }
    }
}
