/*
 * Runs the fifth key check stage, which leads to Stage6 or to an early fixed return. The seed is
 * reduced modulo a table divisor. If the result is under a bound, the seed may be XORed, and a
 * state machine is entered in which the outer state selects a branch and the inner state selects a
 * step: format the remainder, test its length, or return. Passes that break out of the outer
 * switch XOR inner and reset outer before looping.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage5
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // The modulo confines the seed to this stage's divisor, and the bound test uses the
            // confined value.
            seed = seed % (ulong)imdkgw.cmwfsg(491);

            if (seed < new decimal(imdkgw.cmwfsg(55)))
            {
                // Entry 492 serves here as a divisor. The seed is XORed only if the remainder is
                // below entry 404.
                if (seed % (ulong)imdkgw.cmwfsg(492) < (ulong)imdkgw.cmwfsg(404))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(493);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(494);
                int inner = imdkgi.jqxexv(103);
                int outer = imdkgw.cmwfsg(34);
                while (true)
                {
                    // The outer state is XORed before dispatch. The starting values come from
                    // table entry 34 and from imdkgi.jqxexv.
                    outer = outer ^ imdkgw.cmwfsg(483);
                    switch (outer)
                    {
                        case 102:
                            switch (inner)
                            {
                                case -96:
                                    inner = -63;
                                    break;
                                case -95:
                                    // The formatted remainder becomes text, and inner moves to a
                                    // value from imdkgi.jqxexv.
                                    text = reduced.ToString(imdkgv.cmwfsd(13203));
                                    inner = imdkgi.jqxexv(106);
                                    break;
                                case -94:
                                    // Text plus a table string must have at least as many
                                    // characters as the bound from entry 6 for Stage6 to be
                                    // called.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(13201))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage6.Check(seed, licenseKey, product);
                                    }

                                    inner = -62;
                                    break;
                                case -93:
                                    // This return skips Stage6 through Stage9 and yields table
                                    // entry 0 tested against zero.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = 4;
                                    continue;
                            }

                            break;
                        case 103:
                            inner = imdkgi.jqxexv(103);
                            outer = imdkgw.cmwfsg(34);
                            continue;
                        case 104:
                            outer = 11;
                            continue;
                        case 105:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(8);
                            continue;
                    }

                    // Reached only after a break. It steps inner by XOR with entry 1082 and puts
                    // outer back to entry 8.
                    inner = inner ^ imdkgw.cmwfsg(1082);
                    outer = imdkgw.cmwfsg(8);
                }
            }

            // Seeds not below the bound bypass the machine.
            return LicenseKeyCheckStage6.Check(seed, licenseKey, product);
        }
    }
}
