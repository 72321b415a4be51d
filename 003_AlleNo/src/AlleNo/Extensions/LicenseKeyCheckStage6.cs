/*
 * Runs key check stage six and returns Stage7's result or the bool from table entry 0. The seed is
 * reduced, then compared with a bound. Only seeds under the bound run the state machine, which can
 * XOR the seed, format a remainder into text and test that text's length before moving on. The
 * outer state starts at 11 and the inner state at table entry 6. Each is changed by XOR with its
 * own table key.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage6
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The remainder under this stage's divisor replaces the seed.
            seed = seed % (ulong)imdkgw.cmwfsg(495);

            if (seed < new decimal(imdkgw.cmwfsg(496)))
            {
                // The remainder under one divisor is compared with another table value. The seed
                // changes only when it is smaller.
                if (seed % (ulong)imdkgw.cmwfsg(497) < (ulong)imdkgw.cmwfsg(498))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(499);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(500);
                int inner = imdkgw.cmwfsg(6);
                int outer = 11;
                while (true)
                {
                    // Outer is XORed with entry 995 before the switch, the same key that Stage4
                    // uses.
                    outer = outer ^ imdkgw.cmwfsg(995);
                    switch (outer)
                    {
                        case 96:
                            inner = imdkgw.cmwfsg(6);
                            outer = 11;
                            continue;
                        case 97:
                            outer = 9;
                            continue;
                        case 98:
                            switch (inner)
                            {
                                case 101:
                                    // Null text counts as empty in the concatenation, so the first
                                    // length check sees only the table string.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13198))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage7.Check(seed, licenseKey, product);
                                    }

                                    inner = 12;
                                    break;
                                case 102:
                                    inner = imdkgw.cmwfsg(5);
                                    break;
                                case 103:
                                    text = reduced.ToString(imdkgv.cmwfsd(13155));
                                    inner = 1;
                                    break;
                                case 104:
                                    // This is an early exit whose result is set by table entry 0,
                                    // not by the key.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = 8;
                                    continue;
                            }

                            break;
                        case 99:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(34);
                            continue;
                    }

                    // After any inner step that breaks, inner is XORed with entry 47 and outer is
                    // reset to entry 34.
                    inner = inner ^ imdkgw.cmwfsg(47);
                    outer = imdkgw.cmwfsg(34);
                }
            }

            // Stage7 is called directly when the seed is at or above the bound.
            return LicenseKeyCheckStage7.Check(seed, licenseKey, product);
        }
    }
}
