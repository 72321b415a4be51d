/*
 * One link of a twelve-step seed chain that ends in LicenseChainFinal. It reduces the seed and
 * runs a routing loop that decides whether to skip the hash check or to XOR the seed first. It
 * then runs that check unless it was skipped, and forwards the new seed with the unchanged key and
 * product to LicenseChainStep02.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep01
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The reduced, possibly XORed seed replaces the caller's value and is what the next
            // link receives.
            seed = seed % (UInt64)mxpuot.jvjini(917);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpude.exucvn(48);
            // Each pass XORs state with a fixed value and switches on the result; only cases that
            // set routed end the loop, and the default case restarts from the initial value.
            while (!routed)
            {
                state ^= mxpuot.jvjini(1103);
                switch (state)
                {
                    case -114:
                        // Ends routing with both flags false, so the check runs on the unmixed
                        // seed; otherwise state moves on to another case.
                        if (seed % (UInt64)mxpuot.jvjini(561) >= (UInt64)mxpuot.jvjini(6))
                        {
                            routed = true;
                            break;
                        }

                        state = LoadingOptions.lmiwxi(66);
                        break;
                    case -113:
                        // At or above this bound, the XOR and the hash check are both skipped.
                        if (seed >= (UInt64)mxpuot.jvjini(918))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -30;
                        break;
                    case -112:
                        state = -4;
                        break;
                    case -111:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpude.exucvn(48);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(919);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(920);
                Boolean passed = false;
                Int32 step = mxpude.exucvn(51);
                // The check loop advances step the same way; it exits when the length test passes,
                // or it returns from Run.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(32);
                    switch (step)
                    {
                        case -110:
                            if ((hash.ToString() + mxpuos.jvjinf(28295)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = -15;
                            break;
                        case -109:
                            step = -9;
                            break;
                        case -108:
                            hash = reduced.ToString(mxpuos.jvjinf(28300)).GetHashCode();
                            step = mxpudc.jldwvn(32);
                            break;
                        case -107:
                            // Returning here ends the whole chain: neither LicenseChainStep02 nor
                            // LicenseChainFinal is called.
                            return;
                        default:
                            step = mxpude.exucvn(51);
                            break;
                    }
                }
            }
            LicenseChainStep02.Run(seed, licenseKey, product);
        }
    }
}
