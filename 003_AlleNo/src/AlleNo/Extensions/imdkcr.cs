/*
 * Applies the same check as the previous stage, using its own constants. The value is taken modulo
 * a looked-up divisor and may be XORed. Below a bound, it drives a loop over state and step that
 * formats a remainder and compares the length of text plus a suffix against a minimum. On a normal
 * loop exit, the changed value passes on to imdkcs.aksnde.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcr
    {
        internal static bool hptojv(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(990);

            if ((decimal)value < imdkgw.cmwfsg(478))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(503) < (ulong)(long)imdkgw.cmwfsg(991))
                {
                    value ^= (ulong)imdkgw.cmwfsg(992);
                }
                // remainder is computed once before the loop, from the possibly XORed value. The
                // loop only reads it when it formats text.
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(993);
                int step = imdkgw.cmwfsg(30);
                int state = -56;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(995);
                    switch (state)
                    {
                        case -99:
                            switch (step)
                            {
                                case 100:
                                    text = remainder.ToString(imdkgv.cmwfsd(10688));
                                    step = 5;
                                    advance = true;
                                    break;
                                case 101:
                                    step = 6;
                                    advance = true;
                                    break;
                                case 102:
                                    if (string.Concat(text, imdkgv.cmwfsd(10697)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        // This continue targets the while loop. With passed now
                                        // true, the loop ends at once and skips the step XOR and
                                        // the state reset below.
                                        continue;
                                    }
                                    step = imdkgw.cmwfsg(7);
                                    advance = true;
                                    break;
                                case 103:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = -10;
                                continue;
                            }
                            break;
                        case -98:
                            step = imdkgw.cmwfsg(30);
                            state = -56;
                            continue;
                        case -97:
                            state = -9;
                            continue;
                        case -96:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(483);
                    }
                    // Passes that reach here, rather than leaving through continue, get a fresh
                    // looked-up state. The step XOR just above runs only when advance was set.
                    state = imdkex.qgkxlg(76);
                }
            }

            // key and context are never assigned in this method, so they reach the next stage
            // exactly as received.
            return imdkcs.aksnde(value, key, context);
        }
    }
}
