/*
 * Takes the chain from imdkdc.bmkgkw to imdkde.dghnch. The incoming number is reduced by a
 * looked-up modulus and is XORed when its residue under another divisor is low. If it is below a
 * bound, it drives a loop that formats a remainder and tests the length of text plus a suffix. The
 * loop can also return early, so that imdkde.dghnch is not called.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkdd
    {
        internal static bool oyhelx(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1043);

            if ((decimal)value < imdkgw.cmwfsg(1044))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(753) < (ulong)(long)imdkgw.cmwfsg(1045))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1046);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1047);
                // step starts from imdkex.qgkxlg and state from 10, and case 105 puts both back to
                // these values.
                int step = imdkex.qgkxlg(67);
                int state = 10;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    // Because of the top-of-loop XOR, 10, 8 and the other values assigned to state
                    // are pre-XOR forms of the labels below.
                    state ^= imdkgw.cmwfsg(1080);
                    switch (state)
                    {
                        case 103:
                            switch (step)
                            {
                                case -104:
                                    // This step fills text from remainder. It then sets step to a
                                    // lookup, which the bottom XOR modifies before the next pass.
                                    text = remainder.ToString(imdkgv.cmwfsd(10245));
                                    step = imdkeg.abirrp(60);
                                    advance = true;
                                    break;
                                case -103:
                                    step = -2;
                                    advance = true;
                                    break;
                                case -102:
                                    if (string.Concat(text, imdkgv.cmwfsd(10251)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -4;
                                    advance = true;
                                    break;
                                case -101:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = imdkgw.cmwfsg(40);
                                continue;
                            }
                            break;
                        case 104:
                            state = 8;
                            continue;
                        case 105:
                            step = imdkex.qgkxlg(67);
                            state = 10;
                            continue;
                        case 106:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(200);
                    }
                    state = imdkgw.cmwfsg(30);
                }
            }

            // This call is reached after a normal loop exit or a failed bound check. value is the
            // reduced form, and key and context are unchanged.
            return imdkde.dghnch(value, key, context);
        }
    }
}
