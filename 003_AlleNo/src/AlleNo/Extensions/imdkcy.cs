/*
 * Implements a stage of the chain, reached from imdkcx.byeqmr and leading to imdkcz.ugeljk. It
 * cuts the number down with a modulus and a conditional XOR. For values under a bound, it steps a
 * loop that formats a remainder of the number, tests the length of that text plus a suffix, or
 * returns early with a lookup-derived result.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcy
    {
        internal static bool nejnhr(ulong value, string key, imdkez context)
        {
            string text = null;
            // value is reassigned here and again after the conditional XOR, and that changed value
            // is what imdkcz.ugeljk receives.
            value %= (ulong)(long)imdkgw.cmwfsg(1023);

            if ((decimal)value < imdkgw.cmwfsg(512))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(1024) < (ulong)(long)imdkgw.cmwfsg(502))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1025);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1026);
                int step = imdkgw.cmwfsg(4);
                int state = -59;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(47);
                    switch (state)
                    {
                        case -98:
                            switch (step)
                            {
                                case 97:
                                    // The format string comes from imdkgv.cmwfsd. The text length,
                                    // and with it the check in step 98, therefore depends on that
                                    // lookup as well as on remainder.
                                    text = remainder.ToString(imdkgv.cmwfsd(10458));
                                    step = 5;
                                    advance = true;
                                    break;
                                case 98:
                                    if (string.Concat(text, imdkgv.cmwfsd(10456)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 3;
                                    advance = true;
                                    break;
                                case 99:
                                    step = imdkgw.cmwfsg(7);
                                    advance = true;
                                    break;
                                case 100:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                // When no step matches, the next state comes from imdkgi.jqxexv
                                // and the bottom of the loop is skipped.
                                state = imdkgi.jqxexv(86);
                                continue;
                            }
                            break;
                        case -97:
                            state = -5;
                            continue;
                        case -96:
                            step = imdkgw.cmwfsg(4);
                            state = -59;
                            continue;
                        case -95:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(200);
                    }
                    // Every pass that falls out of the outer switch gets its state from
                    // imdkeg.abirrp here, after any step XOR.
                    state = imdkeg.abirrp(58);
                }
            }

            return imdkcz.ugeljk(value, key, context);
        }
    }
}
