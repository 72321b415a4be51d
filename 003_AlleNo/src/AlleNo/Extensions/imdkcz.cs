/*
 * Provides a stage of the chain, taking over from imdkcy.nejnhr and passing on to imdkda.uhofiw.
 * The number is reduced and perhaps XORed. When it is below a bound, it drives a loop in which a
 * state value chooses the outer branch and a step value chooses whether to format text, test its
 * length or return early.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcz
    {
        internal static bool ugeljk(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1027);

            if ((decimal)value < imdkgw.cmwfsg(881))
            {
                // The threshold lookup at index 1001 is shared with imdkct.tuhrjy, but the divisor
                // differs, so the two stages test different residues.
                if (value % (ulong)(long)imdkgw.cmwfsg(492) < (ulong)(long)imdkgw.cmwfsg(1001))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1028);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1029);
                // step and state start from imdkgi.jqxexv and 7, and case 100 sets both back to
                // these starting values.
                int step = imdkgi.jqxexv(93);
                int state = 7;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(1082);
                    switch (state)
                    {
                        case 99:
                            switch (step)
                            {
                                case -97:
                                    step = -7;
                                    advance = true;
                                    break;
                                case -96:
                                    text = remainder.ToString(imdkgv.cmwfsd(10402));
                                    step = imdkgi.jqxexv(87);
                                    advance = true;
                                    break;
                                case -95:
                                    // Reaching the minimum ends the loop. Otherwise step gets -60
                                    // and is XORed at the bottom before the next pass.
                                    if (string.Concat(text, imdkgv.cmwfsd(10400)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -60;
                                    advance = true;
                                    break;
                                case -94:
                                    // Returning here skips imdkda.uhofiw and the rest of the
                                    // chain.
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = 5;
                                continue;
                            }
                            break;
                        case 100:
                            step = imdkgi.jqxexv(93);
                            state = 7;
                            continue;
                        case 101:
                            state = 4;
                            continue;
                        case 102:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(1083);
                    }
                    state = imdkgw.cmwfsg(5);
                }
            }

            // This stage makes no change to key or context; they pass on exactly as received.
            return imdkda.uhofiw(value, key, context);
        }
    }
}
