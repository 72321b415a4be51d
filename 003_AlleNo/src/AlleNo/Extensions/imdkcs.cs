/*
 * Forms a link in the same chain, between imdkcr.hptojv and imdkct.tuhrjy. It narrows the incoming
 * number with a modulus and an optional XOR. For small enough values, it steps a two-variable
 * state machine that turns a remainder into formatted text and checks its length. A length at or
 * above the minimum lets the chain continue.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcs
    {
        internal static bool aksnde(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(994);

            if ((decimal)value < imdkgw.cmwfsg(995))
            {
                // The XOR is applied only when the residue under this second divisor is below a
                // looked-up threshold. Two values that pass the same bound check can therefore
                // leave this stage differently.
                if (value % (ulong)(long)imdkgw.cmwfsg(996) < (ulong)(long)imdkgw.cmwfsg(514))
                {
                    value ^= (ulong)imdkgw.cmwfsg(997);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(998);
                int step = imdkgw.cmwfsg(30);
                // The start state comes from imdkeg.abirrp, and case -102 resets both state and
                // step to these same starting values.
                int state = imdkeg.abirrp(58);
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(1082);
                    switch (state)
                    {
                        case -104:
                            switch (step)
                            {
                                case 97:
                                    text = remainder.ToString(imdkgv.cmwfsd(11211));
                                    step = imdkgw.cmwfsg(7);
                                    advance = true;
                                    break;
                                case 98:
                                    // Concat followed by ToArray().Count() gives the number of
                                    // UTF-16 chars. For example, three-char text with a one-char
                                    // suffix gives 4.
                                    if (string.Concat(text, imdkgv.cmwfsd(11186)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = 2;
                                    advance = true;
                                    break;
                                case 99:
                                    step = 5;
                                    advance = true;
                                    break;
                                case 100:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                // When no step matches, state is set to a fixed literal, which the
                                // next top-of-loop XOR turns into a new case.
                                state = -5;
                                continue;
                            }
                            break;
                        case -103:
                            state = -8;
                            continue;
                        case -102:
                            step = imdkgw.cmwfsg(30);
                            state = imdkeg.abirrp(58);
                            continue;
                        case -101:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(1083);
                    }
                    state = imdkex.qgkxlg(73);
                }
            }

            return imdkct.tuhrjy(value, key, context);
        }
    }
}
