/*
 * Runs a stage of the chain and passes its result to imdkcv.iorqkj. The number is brought below a
 * looked-up modulus and is sometimes XORed. If it is under a further bound, it feeds a loop that
 * formats a remainder of it and tests the length of the resulting string. The loop can also return
 * a lookup-based boolean, which stops the chain here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcu
    {
        internal static bool vnhojb(ulong value, string key, imdkez context)
        {
            string text = null;
            // After this line, value is below the looked-up divisor, which bounds every later
            // comparison and the remainder.
            value %= (ulong)(long)imdkgw.cmwfsg(1004);

            if ((decimal)value < imdkgw.cmwfsg(547))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(995) < (ulong)(long)imdkgw.cmwfsg(51))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1005);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1006);
                int step = imdkgw.cmwfsg(39);
                int state = 6;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    // Each pass XORs state with the same lookup, so the literals 6, 5 and 7
                    // written below are pre-XOR forms of case labels, not the labels themselves.
                    state ^= imdkgw.cmwfsg(1082);
                    switch (state)
                    {
                        case 100:
                            step = imdkgw.cmwfsg(39);
                            state = 6;
                            continue;
                        case 101:
                            switch (step)
                            {
                                case 97:
                                    if (string.Concat(text, imdkgv.cmwfsd(11122)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        // Setting passed and continuing leaves the loop without
                                        // the bottom reset, and control falls to the forwarding
                                        // call.
                                        continue;
                                    }
                                    step = 12;
                                    advance = true;
                                    break;
                                case 98:
                                    step = 10;
                                    advance = true;
                                    break;
                                case 99:
                                    text = remainder.ToString(imdkgv.cmwfsd(11111));
                                    step = imdkgw.cmwfsg(40);
                                    advance = true;
                                    break;
                                case 100:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = 5;
                                continue;
                            }
                            break;
                        case 102:
                            state = 7;
                            continue;
                        case 103:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        // step is XORed only when a branch set advance. The plain step literals
                        // assigned above, such as 12 or 10, are therefore also pre-XOR values.
                        step ^= imdkgw.cmwfsg(995);
                    }
                    state = imdkgw.cmwfsg(7);
                }
            }

            return imdkcv.iorqkj(value, key, context);
        }
    }
}
