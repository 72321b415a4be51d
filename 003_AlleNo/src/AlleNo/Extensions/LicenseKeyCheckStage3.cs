/*
 * Implements key check stage three, which passes the seed to Stage4 or returns the bool from table
 * entry 0. The seed is reduced. Only a seed below a bound enters the nested machine, where text is
 * built from a remainder and its length is tested. Outer and inner states use negative labels and
 * are each XORed with table values, one at the top of the loop and one at the bottom. Continue
 * branches skip the bottom update.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage3
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The seed is reduced by this stage's own divisor before any test.
            seed = seed % (ulong)imdkgw.cmwfsg(482);

            // The bound is wrapped in decimal, and the ulong seed widens to decimal for an exact
            // comparison.
            if (seed < new decimal(imdkgw.cmwfsg(483)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(11) < (ulong)imdkgw.cmwfsg(484))
                {
                    // The seed is changed only when the remainder test passes. Stage4 then gets
                    // the changed seed.
                    seed ^= (ulong)imdkgw.cmwfsg(485);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(486);
                int inner = imdkex.qgkxlg(75);
                int outer = -64;
                while (true)
                {
                    // The outer state moves by XOR with the same table key on every pass.
                    outer = outer ^ imdkgw.cmwfsg(483);
                    switch (outer)
                    {
                        case -96:
                            inner = imdkex.qgkxlg(75);
                            outer = -64;
                            continue;
                        case -95:
                            outer = -62;
                            continue;
                        case -94:
                            switch (inner)
                            {
                                case -104:
                                    inner = -15;
                                    break;
                                case -103:
                                    // The remainder's formatted text is stored. A later inner step
                                    // measures its length.
                                    text = reduced.ToString(imdkgv.cmwfsd(13289));
                                    inner = -13;
                                    break;
                                case -102:
                                    // With text still null, only the appended string counts toward
                                    // the length. Reaching the bound returns Stage4's result.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13295))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage4.Check(seed, licenseKey, product);
                                    }

                                    inner = imdkeg.abirrp(56);
                                    break;
                                case -101:
                                    // This exit returns the value derived from table entry 0 and
                                    // skips Stage4 through Stage9.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = imdkgi.jqxexv(106);
                                    continue;
                            }

                            break;
                        case -93:
                            break;
                        default:
                            outer = imdkgi.jqxexv(96);
                            continue;
                    }

                    // Each inner step that breaks reaches this line, where inner is XORed, and
                    // outer returns to its loop value from imdkgi.jqxexv.
                    inner = inner ^ imdkgw.cmwfsg(430);
                    outer = imdkgi.jqxexv(96);
                }
            }

            // This line is reached when the seed is at or above the bound.
            return LicenseKeyCheckStage4.Check(seed, licenseKey, product);
        }
    }
}
