/*
 * Runs the second key check stage and returns its result, which is either its own fixed bool or
 * whatever Stage3 returns. The seed is reduced and compared with a bound. Below the bound, the
 * seed may be XORed, and a remainder is formatted into text, whose length decides whether the
 * chain continues. An outer state picks between resetting the machine, running one inner step and
 * reaching the update at the bottom of the loop. The inner state picks which step runs.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheckStage2
    {
        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            string text = default;
            // A new divisor from the table limits the seed for this stage.
            seed = seed % (ulong)imdkgw.cmwfsg(477);

            // A seed at or above the bound skips the whole nested machine and goes to Stage3.
            if (seed < new decimal(imdkgw.cmwfsg(45)))
            {
                if (seed % (ulong)imdkgw.cmwfsg(478) < (ulong)imdkgw.cmwfsg(479))
                {
                    // The seed is XORed only when its remainder under another divisor is below a
                    // table value. Stage3 receives the result either way.
                    seed ^= (ulong)imdkgw.cmwfsg(480);
                }

                ulong reduced = seed % (ulong)imdkgw.cmwfsg(481);
                int inner = imdkgw.cmwfsg(6);
                int outer = 3;
                while (true)
                {
                    // XORing here turns literals such as 3 or 5 into the labels 90 to 93, or into
                    // a default that resets outer.
                    outer = outer ^ imdkgw.cmwfsg(37);
                    switch (outer)
                    {
                        case 90:
                            switch (inner)
                            {
                                case 87:
                                    // A null text plus the appended string has the length of that
                                    // string. Passing this test returns Stage3's result.
                                    if (Enumerable.Count(Enumerable.ToArray(text + imdkgv.cmwfsd(12808))) >=
                                        imdkgw.cmwfsg(6))
                                    {
                                        return LicenseKeyCheckStage3.Check(seed, licenseKey, product);
                                    }

                                    inner = imdkgw.cmwfsg(0);
                                    break;
                                case 88:
                                    inner = 2;
                                    break;
                                case 89:
                                    text = reduced.ToString(imdkgv.cmwfsd(13309));
                                    inner = 13;
                                    break;
                                case 90:
                                    // A direct return of the bool from table entry 0, ending the
                                    // chain at this stage.
                                    return imdkgw.cmwfsg(0) != 0;
                                default:
                                    outer = 5;
                                    continue;
                            }

                            break;
                        case 91:
                            // Both states go back to their start values, so the next pass replays
                            // the machine from its opening state.
                            inner = imdkgw.cmwfsg(6);
                            outer = 3;
                            continue;
                        case 92:
                            outer = imdkgw.cmwfsg(5);
                            continue;
                        case 93:
                            break;
                        default:
                            outer = imdkgw.cmwfsg(7);
                            continue;
                    }

                    // Break exits from the inner switch fall through to this step, which advances
                    // inner and resets outer.
                    inner = inner ^ imdkgw.cmwfsg(27);
                    outer = imdkgw.cmwfsg(7);
                }
            }

            // This path leads to Stage3 without running the state machine.
            return LicenseKeyCheckStage3.Check(seed, licenseKey, product);
        }
    }
}
