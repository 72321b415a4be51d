/*
 * Starts the nine-stage key check and returns its bool. Each stage reduces the seed. If the seed
 * falls below a table bound, the stage runs a nested state machine, which either returns
 * imdkgw.cmwfsg(0) != 0 or calls the next stage. Otherwise the stage calls the next stage
 * directly. Stage9 ends in imdjyf.ougoar, and that call's result comes back unchanged through
 * every stage. The outer state picks which branch runs, and the inner state picks the step inside
 * it.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage1
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The seed is reduced to a remainder below this divisor, and that remainder is what
            // all the checks below test.
            seed = seed % (ulong)imdkgw.cmwfsg(472);

            // The ulong is compared with a decimal, so it widens exactly, and the comparison is
            // done as decimal.
            if (seed < new decimal(imdkgw.cmwfsg(473)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(474) < (ulong)imdkgw.cmwfsg(18))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(475);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(476);
                int inner = imdkgw.cmwfsg(21);
                int outer = 9;
                while (true)
                {
                    // The outer state is XORed at the top of each pass. Cases ending in continue
                    // skip the inner update at the bottom, so inner keeps its value for the next
                    // pass.
                    outer = outer ^ imdkgw.cmwfsg(492);
                    switch (outer)
                    {
                        case 91:
                            inner = imdkgw.cmwfsg(21);
                            outer = 9;
                            continue;
                        case 92:
                            switch (inner)
                            {
                                case 88:
                                    inner = 56;
                                    break;
                                case 89:
                                    // Text starts null, and concatenating null yields just the
                                    // appended string. Before text is set, the length is therefore
                                    // that string's alone.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(12846))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage2.Check(seed, licenseKey, product);
                                    }

                                    inner = 59;
                                    break;
                                case 90:
                                    text = reduced.ToString(imdkgv.cmwfsd(12803));
                                    inner = 57;
                                    break;
                                case 91:
                                    // This result comes from table entry 0, and Stage2 is not
                                    // called on this path.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = 12;
                                    continue;
                            }

                            // This break leaves the outer switch, so the inner XOR and the outer
                            // reset below run.
                            break;
                        case 93:
                            outer = 10;
                            continue;
                        case 94:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(39);
                            continue;
                    }

                    // Only passes that break out of the outer switch reach this line. It advances
                    // inner by XOR and sets outer back to its loop value.
                    inner = inner ^ imdkgw.cmwfsg(1080);
                    outer = imdkgw.cmwfsg(39);
                }
            }

            // This is reached when the reduced seed is not below the bound, and the nested machine
            // is skipped.
            return LicenseKeyCheckStage2.Check(seed, licenseKey, product);
        }
    }
}
