/*
 * Acts as a stage of the chain, receiving from imdkcv.iorqkj and forwarding to imdkcx.byeqmr. Like
 * its neighbours, it reduces the number by a modulus and may XOR it. Under a bound, it runs a
 * state loop whose branches format a remainder as text, compare a string length with a minimum, or
 * return a lookup-based result that ends the chain early.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcw
    {
        internal static bool cgdluo(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1012);

            if ((decimal)value < imdkgw.cmwfsg(59))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(1013) < (ulong)(long)imdkgw.cmwfsg(1014))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1015);
                }
                // remainder uses its own divisor, so the formatted text depends on this residue
                // rather than on value itself.
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1016);
                // step starts from imdkgi.jqxexv. Case 96 reloads both step and state, which
                // restarts the sequence.
                int step = imdkgi.jqxexv(98);
                int state = imdkgw.cmwfsg(39);
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(995);
                    switch (state)
                    {
                        case 96:
                            step = imdkgi.jqxexv(98);
                            state = imdkgw.cmwfsg(39);
                            continue;
                        case 97:
                            state = 9;
                            continue;
                        case 98:
                            switch (step)
                            {
                                case -96:
                                    if (string.Concat(text, imdkgv.cmwfsd(11046)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        // This continue applies to the while loop, which then
                                        // exits because passed is true.
                                        continue;
                                    }
                                    step = -64;
                                    advance = true;
                                    break;
                                case -95:
                                    text = remainder.ToString(imdkgv.cmwfsd(11035));
                                    step = -61;
                                    advance = true;
                                    break;
                                case -94:
                                    step = -63;
                                    advance = true;
                                    break;
                                case -93:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                // Unmatched steps set state to 8 and continue, so the bottom XOR
                                // of step is skipped for that pass.
                                state = 8;
                                continue;
                            }
                            break;
                        case 99:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(483);
                    }
                    state = imdkgw.cmwfsg(34);
                }
            }

            // Only this call continues the chain. It runs after a normal loop exit or when the
            // bound check fails.
            return imdkcx.byeqmr(value, key, context);
        }
    }
}
