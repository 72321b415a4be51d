/*
 * Fourth link of the seed chain. It trims the seed with a modulus and lets a self-looping switch
 * decide whether to skip the check or to XOR the seed. When the check runs, it hashes the
 * formatted remainder and tests the text length. LicenseChainStep05 then receives the seed, unless
 * the check loop returned.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep04
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The reduced seed overwrites the parameter, so the next link never sees the larger
            // incoming value.
            seed = seed % (UInt64)mxpuot.jvjini(928);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = LoadingOptions.lmiwxi(66);
            // The loop keeps XORing state and switching; it finishes only when a case sets routed,
            // and any other value restarts it from the same start.
            while (!routed)
            {
                state ^= mxpuot.jvjini(32);
                switch (state)
                {
                    case -104:
                        // The remainder test picks plain routing when it passes; otherwise state
                        // is reassigned for another pass.
                        if (seed % (UInt64)mxpuot.jvjini(930) >= (UInt64)mxpuot.jvjini(11))
                        {
                            routed = true;
                            break;
                        }

                        state = -1;
                        break;
                    case -103:
                        // At or above this bound, skipCheck is set and the whole check block below
                        // is skipped.
                        if (seed >= (UInt64)mxpuot.jvjini(929))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = mxpude.exucvn(46);
                        break;
                    case -102:
                        state = -2;
                        break;
                    case -101:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = LoadingOptions.lmiwxi(66);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(931);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(890);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(5);
                // The check loop runs until the length test sets passed, unless case 109 returns
                // first.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1098);
                    switch (step)
                    {
                        case 106:
                            hash = reduced.ToString(mxpuos.jvjinf(28255)).GetHashCode();
                            step = 3;
                            break;
                        case 107:
                            if ((hash.ToString() + mxpuos.jvjinf(28249)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = 5;
                            break;
                        case 108:
                            step = 4;
                            break;
                        case 109:
                            // This exit stops the chain here: LicenseChainStep05 and the final
                            // step do not run.
                            return;
                        default:
                            step = mxpuot.jvjini(5);
                            break;
                    }
                }
            }
            LicenseChainStep05.Run(seed, licenseKey, product);
        }
    }
}
