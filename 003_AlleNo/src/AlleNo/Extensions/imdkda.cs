/*
 * Performs a stage of the chain, between imdkcz.ugeljk and imdkdb.svtrrp. It reduces the incoming
 * number and may XOR it. For values below a bound, it runs a loop that formats a remainder with a
 * looked-up format and checks whether text plus a suffix reaches a minimum length. The loop can
 * also return early, in which case the chain stops here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkda
    {
        internal static bool uhofiw(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1030);

            if ((decimal)value < imdkgw.cmwfsg(1031))
            {
                // The conditional XOR is decided on a residue under a separate divisor. The XORed
                // value is what both the remainder and the next stage use.
                if (value % (ulong)(long)imdkgw.cmwfsg(18) < (ulong)(long)imdkgw.cmwfsg(542))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1032);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1033);
                int step = imdkgi.jqxexv(90);
                // The initial state is a lookup, and case 106 reloads state and step from the same
                // lookups, which starts the sequence again.
                int state = imdkgw.cmwfsg(49);
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(1082);
                    switch (state)
                    {
                        case 106:
                            step = imdkgi.jqxexv(90);
                            state = imdkgw.cmwfsg(49);
                            continue;
                        case 107:
                            switch (step)
                            {
                                case -97:
                                    if (string.Concat(text, imdkgv.cmwfsd(10376)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -54;
                                    advance = true;
                                    break;
                                case -96:
                                    step = imdkgi.jqxexv(100);
                                    advance = true;
                                    break;
                                case -95:
                                    // Only this branch assigns text. If the length check in step
                                    // -97 runs before this one, it counts just the suffix.
                                    text = remainder.ToString(imdkgv.cmwfsd(10366));
                                    step = -9;
                                    advance = true;
                                    break;
                                case -94:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                // An unmatched step sets state to 11 and continues. step keeps its
                                // value and the bottom reset is skipped for this pass.
                                state = 11;
                                continue;
                            }
                            break;
                        case 108:
                            state = 13;
                            continue;
                        case 109:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(995);
                    }
                    state = imdkgw.cmwfsg(34);
                }
            }

            return imdkdb.svtrrp(value, key, context);
        }
    }
}
