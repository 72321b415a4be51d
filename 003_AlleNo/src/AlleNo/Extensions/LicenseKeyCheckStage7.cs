/*
 * Performs key check stage seven, which sits between Stage6 and Stage8 in the bool-returning
 * chain. The seed is reduced. Under a bound, it may be XORed, and a nested state machine runs in
 * which outer picks a branch and inner picks a step: format the reduced seed, check its length, or
 * return early. Literal assignments only take effect after the next XOR, so they differ from the
 * labels they lead to.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage7
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The seed is taken modulo a table divisor, and only this remainder goes forward.
            seed = seed % (ulong)imdkgw.cmwfsg(501);

            // The bound is converted to decimal, and the seed is compared as a decimal value.
            if (seed < new decimal(imdkgw.cmwfsg(483)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(502) < (ulong)imdkgw.cmwfsg(503))
                {
                    // The XOR runs only when the secondary remainder is below a table value. The
                    // result is what Stage8 receives.
                    seed ^= (ulong)imdkgw.cmwfsg(504);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(505);
                int inner = imdkeg.abirrp(58);
                int outer = imdkgw.cmwfsg(49);
                while (true)
                {
                    // Outer is XORed with entry 1080 on every pass, whether the previous case
                    // broke or continued.
                    outer = outer ^ imdkgw.cmwfsg(1080);
                    switch (outer)
                    {
                        case 105:
                            inner = imdkeg.abirrp(58);
                            outer = imdkgw.cmwfsg(49);
                            continue;
                        case 106:
                            switch (inner)
                            {
                                case -105:
                                    // The length of text joined with a table string decides the
                                    // outcome: reaching the bound returns Stage8's result.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13160))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage8.Check(seed, licenseKey, product);
                                    }

                                    inner = imdkex.qgkxlg(73);
                                    break;
                                case -104:
                                    inner = -5;
                                    break;
                                case -103:
                                    text = reduced.ToString(imdkgv.cmwfsd(13149));
                                    inner = -12;
                                    break;
                                case -102:
                                    // This returns table entry 0 compared with zero, and the later
                                    // stages are never called on this path.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = 9;
                                    continue;
                            }

                            break;
                        case 107:
                            outer = 11;
                            continue;
                        case 108:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(34);
                            continue;
                    }

                    // Inner steps only on passes that fall through the outer switch. Outer is
                    // reset here to entry 34.
                    inner = inner ^ imdkgw.cmwfsg(483);
                    outer = imdkgw.cmwfsg(34);
                }
            }

            // This call serves seeds at or above the bound.
            return LicenseKeyCheckStage8.Check(seed, licenseKey, product);
        }
    }
}
