/*
 * Runs one stage of a chain of checks on a number. The incoming number is reduced by a modulus and
 * may be XORed. If the result falls below a bound, a switch-driven loop formats a remainder of it
 * as text and tests the length of that text. Unless the loop returns early, the stage forwards the
 * altered value to imdkcr.hptojv, with key and context unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcq
    {
        internal static bool xyhrbj(ulong value, string key, imdkez context)
        {
            string text = null;
            // The result overwrites value, so later stages see the reduced number, not the
            // caller's. The int lookup is widened through long first, so a negative entry such as
            // -1 becomes 18446744073709551615 before it is used as a divisor.
            value %= (ulong)(long)imdkgw.cmwfsg(986);

            // When value is at or above this bound, the loop is skipped and control goes straight
            // to the forwarding call.
            if ((decimal)value < imdkgw.cmwfsg(987))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(969) < (ulong)(long)imdkgw.cmwfsg(580))
                {
                    value ^= (ulong)imdkgw.cmwfsg(988);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(989);
                int step = imdkgw.cmwfsg(4);
                int state = 5;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    // State is XORed at the top of each pass, so literals assigned to it, such as
                    // 5, are pre-XOR values rather than case labels.
                    state ^= imdkgw.cmwfsg(1080);
                    switch (state)
                    {
                        case 98:
                            step = imdkgw.cmwfsg(4);
                            state = 5;
                            continue;
                        case 99:
                            state = 3;
                            continue;
                        case 100:
                            switch (step)
                            {
                                case 103:
                                    text = remainder.ToString(imdkgv.cmwfsd(10744));
                                    step = imdkgw.cmwfsg(19);
                                    advance = true;
                                    break;
                                case 104:
                                    step = 9;
                                    advance = true;
                                    break;
                                case 105:
                                    if (string.Concat(text, imdkgv.cmwfsd(10750)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 11;
                                    advance = true;
                                    break;
                                case 106:
                                    // Returning here ends the chain at this stage, and the
                                    // forwarding call below is never reached.
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = imdkgw.cmwfsg(5);
                                continue;
                            }
                            break;
                        case 101:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(1082);
                    }
                    state = imdkgw.cmwfsg(7);
                }
            }

            return imdkcr.hptojv(value, key, context);
        }
    }
}
