/*
 * Carries the chain from imdkcs.aksnde on to imdkcu.vnhojb. It reduces the number and optionally
 * XORs it. For values under a bound, it runs a loop in which state picks the outer case and step
 * picks the action: formatting a remainder, checking a length or returning early. The next stage
 * is reached only by a normal loop exit or by skipping the loop.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkct
    {
        internal static bool tuhrjy(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(999);

            if ((decimal)value < imdkgw.cmwfsg(1000))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(61) < (ulong)(long)imdkgw.cmwfsg(1001))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1002);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1003);
                int step = imdkgw.cmwfsg(19);
                // Both starting values are lookups. Case 100 restores them, so reaching that case
                // restarts the sequence from its first step.
                int state = imdkgw.cmwfsg(0);
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(1083);
                    switch (state)
                    {
                        case 99:
                            switch (step)
                            {
                                case 96:
                                    // text is assigned only by the step-97 branch. If this check
                                    // runs first, Concat treats the null text as empty and
                                    // measures the suffix alone.
                                    if (string.Concat(text, imdkgv.cmwfsd(11180)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = imdkgw.cmwfsg(34);
                                    advance = true;
                                    break;
                                case 97:
                                    text = remainder.ToString(imdkgv.cmwfsd(11137));
                                    step = 9;
                                    advance = true;
                                    break;
                                case 98:
                                    step = 11;
                                    advance = true;
                                    break;
                                case 99:
                                    // An early return here yields whether imdkgw.cmwfsg(0) is
                                    // non-zero, and it stops the chain at this stage.
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = 2;
                                continue;
                            }
                            break;
                        case 100:
                            step = imdkgw.cmwfsg(19);
                            state = imdkgw.cmwfsg(0);
                            continue;
                        case 101:
                            state = 3;
                            continue;
                        case 102:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(430);
                    }
                    state = imdkgw.cmwfsg(8);
                }
            }

            // The forwarded value is the reduced one, not the original argument.
            return imdkcu.vnhojb(value, key, context);
        }
    }
}
