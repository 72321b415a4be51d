/*
 * Serves as a middle link of the chain, between imdkcw.cgdluo and imdkcy.nejnhr. The number is
 * reduced modulo a looked-up value and possibly XORed. Below a bound, it enters a loop that moves
 * between outer cases by XORing state and between actions by XORing step. The loop ends either
 * through a text-length test or through an early boolean return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class imdkcx
    {
        internal static bool byeqmr(ulong value, string key, imdkez context)
        {
            string text = null;
            value %= (ulong)(long)imdkgw.cmwfsg(1017);

            // The comparison is done in decimal, so the ulong value and the int bound are compared
            // exactly. A negative bound would leave every value at or above it.
            if ((decimal)value < imdkgw.cmwfsg(1018))
            {
                if (value % (ulong)(long)imdkgw.cmwfsg(1019) < (ulong)(long)imdkgw.cmwfsg(1020))
                {
                    value ^= (ulong)imdkgw.cmwfsg(1021);
                }
                var remainder = value % (ulong)(long)imdkgw.cmwfsg(1022);
                int step = imdkeg.abirrp(63);
                // State starts at -63, a pre-XOR literal. The first pass XORs it before matching,
                // and case -97 resets it to this value.
                int state = -63;
                var passed = false;
                while (!passed)
                {
                    var advance = false;
                    state ^= imdkgw.cmwfsg(1080);
                    switch (state)
                    {
                        case -98:
                            switch (step)
                            {
                                case -100:
                                    text = remainder.ToString(imdkgv.cmwfsd(11020));
                                    step = -10;
                                    advance = true;
                                    break;
                                case -99:
                                    step = -11;
                                    advance = true;
                                    break;
                                case -98:
                                    // If formatting has not run yet, text is null and only the
                                    // suffix is counted.
                                    if (string.Concat(text, imdkgv.cmwfsd(10482)).ToArray().Count() >= imdkgw.cmwfsg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    step = -9;
                                    advance = true;
                                    break;
                                case -97:
                                    return imdkgw.cmwfsg(0) != 0;
                            }
                            if (!advance)
                            {
                                state = -1;
                                continue;
                            }
                            break;
                        case -97:
                            step = imdkeg.abirrp(63);
                            state = -63;
                            continue;
                        case -96:
                            // Case -96 takes its next state from imdkgi.jqxexv rather than a
                            // literal, and its continue skips the bottom reset.
                            state = imdkgi.jqxexv(103);
                            continue;
                        case -95:
                            advance = true;
                            break;
                    }
                    if (advance)
                    {
                        step ^= imdkgw.cmwfsg(995);
                    }
                    state = imdkeg.abirrp(64);
                }
            }

            return imdkcy.nejnhr(value, key, context);
        }
    }
}
