/*
 * Stands as a stage of the chain, called by imdkdb.svtrrp and calling imdkdd.oyhelx. It reduces
 * the incoming number with a modulus and an optional XOR. For values under a bound, it runs a loop
 * over state and step that formats a remainder as text and checks the length of text plus a suffix
 * against a minimum. The loop can also return early, which skips imdkdd.oyhelx.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkdc
    {
        internal static bool bmkgkw(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1039);

            if ((decimal)value < imdkgw.cmwfsg(498))
            {
                // Whether value is XORed depends on whether its residue under the divisor from
                // index 1040 is below the looked-up threshold.
                if (value % (ulong)(long)imdkgw.cmwfsg(1040) < (ulong)(long)imdkgw.cmwfsg(1019))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1041);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1042);
                // step starts negative via imdkeg.abirrp, and case 106 reloads it and resets state
                // to 5.
                int step = imdkeg.abirrp(66);
                int state = 5;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(995);
                    switch (state)
                    {
                        case 106:
                            step = imdkeg.abirrp(66);
                            state = 5;
                            continue;
                        case 107:
                            switch (step)
                            {
                                case -103:
                                    text = remainder.ToString(imdkgv.cmwfsd(10302));
                                    step = -6;
                                    advance = true;
                                    break;
                                case -102:
                                    step = -5;
                                    advance = true;
                                    break;
                                case -101:
                                    // For example, three-char text and a two-char suffix give 5,
                                    // which must reach the minimum from imdkgw.cmwfsg(6) for the
                                    // loop to end.
                                    if (string.Concat(text, imdkgv.cmwfsd(10300)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = imdkeg.abirrp(60);
                                    advance = true;
                                    break;
                                case -100:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = 2;
                                continue;
                            }
                            break;
                        case 108:
                            // Case 108 takes its next state from a lookup and continues, which
                            // skips the step XOR and the state reset at the bottom.
                            state = imdkgw.cmwfsg(7);
                            continue;
                        case 109:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(1082);
                    }
                    state = imdkgw.cmwfsg(6);
                }
            }

            return imdkdd.oyhelx(value, key, context);
        }
    }
}
