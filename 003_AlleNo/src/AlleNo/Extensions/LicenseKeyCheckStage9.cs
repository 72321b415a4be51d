/*
 * Closes the nine-stage key check by handing off to imdjyf.ougoar, unless the nested machine
 * returns the bool from table entry 0 first. The seed is reduced and compared with a bound. Below
 * the bound, the seed may be XORed, and a two-level state machine formats a remainder and tests
 * the resulting text's length. The value ougoar returns passes back unchanged through every
 * earlier stage to Validate.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage9
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The seed is reduced by this stage's divisor. Ougoar receives this remainder,
            // possibly XORed.
            seed = seed % (ulong)imdkgw.cmwfsg(511);

            // Entry 512 serves here as the bound, and it is compared as a decimal.
            if (seed < new decimal(imdkgw.cmwfsg(512)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(513) < (ulong)imdkgw.cmwfsg(514))
                {
                    // The seed is XORed only when its remainder under another divisor is below a
                    // table value.
                    seed ^= (ulong)imdkgw.cmwfsg(515);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(516);
                int inner = imdkgw.cmwfsg(5);
                int outer = -61;
                while (true)
                {
                    // Outer starts at -61 and is XORed with entry 483 before each dispatch.
                    outer = outer ^ imdkgw.cmwfsg(483);
                    switch (outer)
                    {
                        case -99:
                            inner = imdkgw.cmwfsg(5);
                            outer = -61;
                            continue;
                        case -98:
                            outer = imdkeg.abirrp(60);
                            continue;
                        case -97:
                            switch (inner)
                            {
                                case 104:
                                    text = reduced.ToString(imdkgv.cmwfsd(13099));
                                    inner = 0;
                                    break;
                                case 105:
                                    inner = imdkgw.cmwfsg(6);
                                    break;
                                case 106:
                                    // The first length test, before text is set, counts only the
                                    // appended table string, because null text adds nothing.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13074))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return imdjyf.ougoar(seed, licenseKey, product);
                                    }

                                    inner = 1;
                                    break;
                                case 107:
                                    // This exit returns the table-derived bool without calling
                                    // ougoar.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = -2;
                                    continue;
                            }

                            break;
                        case -96:
                            break;
                        default:
                            outer = imdkex.qgkxlg(70);
                            continue;
                    }

                    // Inner advances by XOR with entry 1084 after a break, and outer resets to its
                    // value from imdkex.qgkxlg.
                    inner = inner ^ imdkgw.cmwfsg(1084);
                    outer = imdkex.qgkxlg(70);
                }
            }

            // Seeds at or above the bound reach ougoar directly.
            return imdjyf.ougoar(seed, licenseKey, product);
        }
    }
}
