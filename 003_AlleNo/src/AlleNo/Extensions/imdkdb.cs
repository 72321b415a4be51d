/*
 * Handles a stage of the chain, fed by imdkda.uhofiw and feeding imdkdc.bmkgkw. The number is
 * taken modulo a looked-up divisor and optionally XORed. If it is below a bound, a state loop
 * either formats a remainder, compares the length of the formatted text plus a suffix with a
 * minimum, or returns a lookup-derived boolean that ends the chain.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkdb
    {
        internal static bool svtrrp(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1034);

            // At or above this bound, the whole loop is skipped and the value goes straight to the
            // next stage.
            if ((decimal)value < imdkgw.cmwfsg(16))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(1035) < (ulong)(long)imdkgw.cmwfsg(1036))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1037);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1038);
                int step = imdkgw.cmwfsg(4);
                // -13 is the pre-XOR start. The first pass XORs it with the lookup at the top
                // before matching, and case -105 restores it.
                int state = -13;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(430);
                    switch (state)
                    {
                        case -105:
                            step = imdkgw.cmwfsg(4);
                            state = -13;
                            continue;
                        case -104:
                            switch (step)
                            {
                                case 101:
                                    // The inner continue exits the while loop once passed is set,
                                    // so neither step nor state changes further.
                                    if (string.Concat(text, imdkgv.cmwfsd(10327)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 8;
                                    advance = true;
                                    break;
                                case 102:
                                    text = remainder.ToString(imdkgv.cmwfsd(10309));
                                    step = 5;
                                    advance = true;
                                    break;
                                case 103:
                                    step = imdkgw.cmwfsg(30);
                                    advance = true;
                                    break;
                                case 104:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                // For any step not listed, state becomes -2 and the pass ends
                                // early.
                                state = -2;
                                continue;
                            }
                            break;
                        case -103:
                            state = -16;
                            continue;
                        case -102:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(1080);
                    }
                    state = imdkeg.abirrp(65);
                }
            }

            // value arrives here already reduced and possibly XORed.
            return imdkdc.bmkgkw(value, key, context);
        }
    }
}
