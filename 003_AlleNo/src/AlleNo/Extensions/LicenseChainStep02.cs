/*
 * Second link of the seed chain, with the same shape as the first. It reduces the seed, routes
 * through an XOR-driven switch to choose between skipping the check and mixing the seed, and
 * optionally hashes a formatted remainder and tests its length. Unless that check returns early,
 * it hands the seed, key and product to LicenseChainStep03.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep02
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // From here on, seed holds the reduced value, and any XOR below builds on it.
            seed = seed % (UInt64)mxpuot.jvjini(921);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpuot.jvjini(1);
            // state is XORed with a fixed value before every switch; the loop ends only when a
            // case sets routed, and unmatched values reset state to its start.
            while (!routed)
            {
                state ^= mxpuot.jvjini(32);
                switch (state)
                {
                    case 100:
                        state = 0;
                        break;
                    case 101:
                        // A large enough reduced seed sets skipCheck, so the hash loop is bypassed
                        // and the seed is forwarded unmixed.
                        if (seed >= (UInt64)mxpuot.jvjini(922))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = mxpuot.jvjini(5);
                        break;
                    case 102:
                        // If this remainder meets the threshold, routing stops with no flags set;
                        // otherwise state is reassigned and the loop continues.
                        if (seed % (UInt64)mxpuot.jvjini(923) >= (UInt64)mxpuot.jvjini(25))
                        {
                            routed = true;
                            break;
                        }

                        state = 3;
                        break;
                    case 103:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpuot.jvjini(1);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(924);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(925);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(39);
                // step is XORed each pass; the case values are reached in an order fixed only by
                // the constants involved.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(568);
                    switch (step)
                    {
                        case 116:
                            step = 19;
                            break;
                        case 117:
                            hash = reduced.ToString(mxpuos.jvjinf(28337)).GetHashCode();
                            step = 17;
                            break;
                        case 118:
                            if ((hash.ToString() + mxpuos.jvjinf(28339)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = 16;
                            break;
                        case 119:
                            // This return skips LicenseChainStep03 and every later link.
                            return;
                        default:
                            step = mxpuot.jvjini(39);
                            break;
                    }
                }
            }
            LicenseChainStep03.Run(seed, licenseKey, product);
        }
    }
}
