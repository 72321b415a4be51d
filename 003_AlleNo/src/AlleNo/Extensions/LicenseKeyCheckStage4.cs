/*
 * Handles key check stage four, which returns either Stage5's bool or the fixed bool from table
 * entry 0. The seed is reduced first. Below a bound, it may be XORed, and a nested two-level state
 * machine builds a text from a remainder, then tests that text's length. The outer state starts at
 * 0 and is XORed with table entry 995 on each pass. The inner state is XORed with entry 1083 only
 * on passes that fall out of the outer switch.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage4
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // This reduction bounds the seed before the bound test.
            seed = seed % (ulong)imdkgw.cmwfsg(487);

            if (seed < new decimal(imdkgw.cmwfsg(23)))
            {
                // The XOR is conditional on a remainder under a separate divisor. It changes the
                // seed that all later stages receive.
                if (seed % (ulong)imdkgw.cmwfsg(338) < (ulong)imdkgw.cmwfsg(488))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(489);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(490);
                int inner = imdkgw.cmwfsg(48);
                int outer = 0;
                while (true)
                {
                    // With outer starting at 0, the first pass reaches the label equal to the key
                    // itself.
                    outer = outer ^ imdkgw.cmwfsg(995);
                    switch (outer)
                    {
                        case 101:
                            inner = imdkgw.cmwfsg(48);
                            outer = 0;
                            continue;
                        case 102:
                            outer = 14;
                            continue;
                        case 103:
                            switch (inner)
                            {
                                case 103:
                                    inner = 1;
                                    break;
                                case 104:
                                    // The length counts the characters of text plus a table
                                    // string. Text is null until the formatting step runs, so only
                                    // the table string counts until then.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13259))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage5.Check(seed, licenseKey, product);
                                    }

                                    inner = 12;
                                    break;
                                case 105:
                                    text = reduced.ToString(imdkgv.cmwfsd(13216));
                                    inner = imdkgw.cmwfsg(50);
                                    break;
                                case 106:
                                    // This returns without calling Stage5. The value depends only
                                    // on table entry 0.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = imdkgw.cmwfsg(33);
                                    continue;
                            }

                            break;
                        case 104:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(48);
                            continue;
                    }

                    // This line advances the inner state; the outer reset below it restarts
                    // dispatch.
                    inner = inner ^ imdkgw.cmwfsg(1083);
                    outer = imdkgw.cmwfsg(48);
                }
            }

            // Seeds at or above the bound go straight to Stage5.
            return LicenseKeyCheckStage5.Check(seed, licenseKey, product);
        }
    }
}
