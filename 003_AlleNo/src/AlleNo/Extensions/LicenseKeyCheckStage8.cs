/*
 * Runs the eighth key check stage, whose result is Stage9's bool or the bool from table entry 0.
 * It reduces the seed, and for seeds below a bound it runs a nested machine that may build text
 * from a remainder and test that text's length. The outer state starts at -16 and is XORed with
 * entry 1084 on each pass. The inner state starts from imdkeg.abirrp and is XORed with entry 483
 * only after a break.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage8
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The reduction bounds the seed to this stage's table divisor.
            seed = seed % (ulong)imdkgw.cmwfsg(506);

            // Only seeds below this bound go through the nested machine. Larger ones reach Stage9
            // directly.
            if (seed < new decimal(imdkgw.cmwfsg(37)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(507) < (ulong)imdkgw.cmwfsg(508))
                {
                    // This XOR happens only when the remainder test passes, and the changed seed
                    // is passed to Stage9.
                    seed ^= (ulong)imdkgw.cmwfsg(509);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(510);
                int inner = imdkeg.abirrp(58);
                int outer = -16;
                while (true)
                {
                    // Outer XORs come first, so -16 and the other negative literals map to the
                    // labels -105 to -102 or to the default.
                    outer = outer ^ imdkgw.cmwfsg(1084);
                    switch (outer)
                    {
                        case -105:
                            outer = -3;
                            continue;
                        case -104:
                            inner = imdkeg.abirrp(58);
                            outer = -16;
                            continue;
                        case -103:
                            switch (inner)
                            {
                                case -105:
                                    // Passing needs the length of text plus a table string to
                                    // reach the bound. Text stays null until the formatting step.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13129))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage9.Check(seed, licenseKey, product);
                                    }

                                    inner = -7;
                                    break;
                                case -104:
                                    inner = -5;
                                    break;
                                case -103:
                                    text = reduced.ToString(imdkgv.cmwfsd(13118));
                                    inner = imdkeg.abirrp(63);
                                    break;
                                case -102:
                                    // This early return gives table entry 0 tested against zero
                                    // and bypasses Stage9.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = imdkeg.abirrp(56);
                                    continue;
                            }

                            break;
                        case -102:
                            break;
                        default:
                            outer = imdkeg.abirrp(71);
                            continue;
                    }

                    // Inner is XORed after any break, and outer goes back to its loop value from
                    // imdkeg.abirrp.
                    inner = inner ^ imdkgw.cmwfsg(483);
                    outer = imdkeg.abirrp(71);
                }
            }

            // Seeds at or above the bound skip the machine and go on.
            return LicenseKeyCheckStage9.Check(seed, licenseKey, product);
        }
    }
}
