/*
 * Second and last query link. It bounds the seed and, below a threshold, may XOR it and run a
 * nested loop in which dispatch selects when to act on step. The loop ends in a constant Boolean
 * return or, after its length test passes, in a call to mxpulg.xnvhnw, whose result is returned up
 * through LicenseQueryStep01 to LicenseCheck.Validate.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseQueryStep02
    {
        internal static Boolean Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            String text = default(String);
            seed = seed % (UInt64)mxpuot.jvjini(972);
            // A seed at or above this bound skips the XOR and the loop, going straight to
            // mxpulg.xnvhnw.
            if ((decimal)seed < new decimal(mxpuot.jvjini(514)))
            {
                if ((seed % (UInt64)mxpuot.jvjini(973)) < (UInt64)mxpuot.jvjini(23))
                {
                    // The XORed seed, when produced, is the one passed to mxpulg.xnvhnw.
                    seed = seed ^ (UInt64)mxpuot.jvjini(974);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(975);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(111);
                Int32 dispatch = mxpuot.jvjini(50);
                // Each pass XORs dispatch; case 104 runs the inner switch on step, then XORs step
                // and reloads dispatch, and case 103 restarts both variables.
                while (!passed)
                {
                    dispatch ^= mxpuot.jvjini(508);
                    switch (dispatch)
                    {
                        case 102:
                            dispatch = 21;
                            break;
                        case 103:
                            step = mxpuot.jvjini(111);
                            dispatch = mxpuot.jvjini(50);
                            break;
                        case 104:
                            switch (step)
                            {
                                case 103:
                                    if (String.Concat(text, mxpuos.jvjinf(28426)).ToCharArray().Count() >= mxpuot.jvjini(6))
                                    {
                                        passed = true;
                                        // continue re-tests the while condition, which is now
                                        // false, so execution leaves the loop and reaches the
                                        // final call.
                                        continue;
                                    }

                                    step = 26;
                                    break;
                                case 104:
                                    text = reduced.ToString(mxpuos.jvjinf(28455));
                                    step = 23;
                                    break;
                                case 105:
                                    step = mxpuot.jvjini(524);
                                    break;
                                case 106:
                                    // The only early exit: it returns the constant without calling
                                    // mxpulg.xnvhnw.
                                    return mxpuot.jvjini(0) != 0;
                                default:
                                    // An unmatched step only sets dispatch, so the step XOR after
                                    // the inner switch is skipped for that pass.
                                    dispatch = 20;
                                    continue;
                            }
                            step ^= mxpuot.jvjini(1026);
                            dispatch = mxpuot.jvjini(1003);
                            break;
                        case 105:
                            step ^= mxpuot.jvjini(1026);
                            dispatch = mxpuot.jvjini(1003);
                            break;
                        default:
                            dispatch = mxpuot.jvjini(1003);
                            break;
                    }
                }
            }
            // Besides the constant return in case 106, this is the only way Run returns, handing
            // back whatever mxpulg.xnvhnw decides for the seed, key and product.
            return mxpulg.xnvhnw(seed, licenseKey, product);
        }
    }
}
