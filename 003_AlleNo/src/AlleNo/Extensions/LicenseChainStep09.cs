/*
 * Ninth link of the seed chain. A modulus bounds the seed, and a switch loop then sets at most one
 * of skipCheck or mixSeed. A second loop computes a hash of a formatted remainder and checks its
 * text length, unless skipCheck is set. Unless that loop returns, the seed is passed to
 * LicenseChainStep10.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep09
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The bounded seed replaces the parameter for everything that follows.
            seed = seed % (UInt64)mxpuot.jvjini(950);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = LoadingOptions.lmiwxi(70);
            // state is XORed with a fixed value before every switch, and the default case restarts
            // from the initial value.
            while (!routed)
            {
                state ^= mxpuot.jvjini(990);
                switch (state)
                {
                    case -113:
                        // A remainder that meets the threshold ends routing with the seed unmixed;
                        // a smaller one sends state elsewhere.
                        if (seed % (UInt64)mxpuot.jvjini(869) >= (UInt64)mxpuot.jvjini(28))
                        {
                            routed = true;
                            break;
                        }

                        state = mxpude.exucvn(48);
                        break;
                    case -112:
                        // Reaching this bound sets skipCheck, so the hash loop and the XOR are
                        // bypassed.
                        if (seed >= (UInt64)mxpuot.jvjini(951))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -2;
                        break;
                    case -111:
                        state = -32;
                        break;
                    case -110:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = LoadingOptions.lmiwxi(70);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(952);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(953);
                Boolean passed = false;
                Int32 step = mxpunn.ragjyl(87);
                // The check loop runs until passed is set, unless case -108 returns from Run
                // first.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(815);
                    switch (step)
                    {
                        case -111:
                            hash = reduced.ToString(mxpuos.jvjinf(28619)).GetHashCode();
                            step = LoadingOptions.lmiwxi(82);
                            break;
                        case -110:
                            step = -12;
                            break;
                        case -109:
                            if ((hash.ToString() + mxpuos.jvjinf(28661)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = -14;
                            break;
                        case -108:
                            // Returning here means LicenseChainStep10 is never called.
                            return;
                        default:
                            step = mxpunn.ragjyl(87);
                            break;
                    }
                }
            }
            LicenseChainStep10.Run(seed, licenseKey, product);
        }
    }
}
