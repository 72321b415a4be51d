/*
 * First of two query links run by LicenseCheck.Validate. It reduces the seed, and only when the
 * seed is below a bound does it optionally XOR it and run a nested dispatch loop over step. That
 * loop either returns a constant Boolean directly or, once its length test passes, falls through
 * to LicenseQueryStep02, whose result becomes this method's result.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseQueryStep01
    {
        internal static Boolean Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            String text = default(String);
            seed = seed % (UInt64)mxpuot.jvjini(968);
            // Seeds at or above this bound skip the whole block and go straight to the next query
            // link.
            if ((decimal)seed < new decimal(mxpuot.jvjini(969)))
            {
                // The XOR is applied only when this remainder is under the threshold; either way,
                // the resulting seed goes to LicenseQueryStep02.
                if ((seed % (UInt64)mxpuot.jvjini(481)) < (UInt64)mxpuot.jvjini(7))
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(970);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(971);
                Boolean passed = false;
                Int32 step = LoadingOptions.lmiwxi(72);
                Int32 dispatch = -29;
                // dispatch is XORed each pass; case -109 acts on step, then XORs step and resets
                // dispatch, so the two variables advance together.
                while (!passed)
                {
                    dispatch ^= mxpuot.jvjini(475);
                    switch (dispatch)
                    {
                        case -109:
                            switch (step)
                            {
                                case -114:
                                    if (String.Concat(text, mxpuos.jvjinf(28518)).ToCharArray().Count() >= mxpuot.jvjini(6))
                                    {
                                        passed = true;
                                        // continue goes back to the while condition, which is now
                                        // false, so the loop ends and control reaches
                                        // LicenseQueryStep02.
                                        continue;
                                    }

                                    step = mxpude.exucvn(49);
                                    break;
                                case -113:
                                    text = reduced.ToString(mxpuos.jvjinf(28445));
                                    step = -27;
                                    break;
                                case -112:
                                    step = -5;
                                    break;
                                case -111:
                                    // Returns without consulting LicenseQueryStep02.
                                    return mxpuot.jvjini(0) != 0;
                                default:
                                    // An unmatched step only changes dispatch and continues,
                                    // skipping the step XOR below for that pass.
                                    dispatch = -31;
                                    continue;
                            }
                            step ^= mxpuot.jvjini(1100);
                            dispatch = mxpude.exucvn(65);
                            break;
                        case -108:
                            step = LoadingOptions.lmiwxi(72);
                            dispatch = -29;
                            break;
                        case -107:
                            dispatch = LoadingOptions.lmiwxi(86);
                            break;
                        case -106:
                            step ^= mxpuot.jvjini(1100);
                            dispatch = mxpude.exucvn(65);
                            break;
                        default:
                            dispatch = mxpude.exucvn(65);
                            break;
                    }
                }
            }
            return LicenseQueryStep02.Run(seed, licenseKey, product);
        }
    }
}
