/*
 * Twelfth and last of the numbered seed steps. It reduces the seed, routes through a switch that
 * may set skipCheck or mixSeed, and runs the hash-and-length check unless skipping. It then hands
 * the seed, key and product to LicenseChainFinal, which adds the time offset and does the
 * confirmation.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep12
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The reduced seed replaces the parameter and is the value LicenseChainFinal starts
            // from.
            seed = seed % (UInt64)mxpuot.jvjini(963);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = LoadingOptions.lmiwxi(70);
            // state is XORed before each switch, and only cases that set routed end the loop;
            // unmatched values restart it.
            while (!routed)
            {
                state ^= mxpuot.jvjini(272);
                switch (state)
                {
                    case -117:
                        state = -26;
                        break;
                    case -116:
                        // At or above this bound, the XOR and the check are both skipped before
                        // the hand-off to LicenseChainFinal.
                        if (seed >= (UInt64)mxpuot.jvjini(964))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = LoadingOptions.lmiwxi(86);
                        break;
                    case -115:
                        // Meeting the remainder threshold ends routing with the seed unmixed.
                        if (seed % (UInt64)mxpuot.jvjini(965) >= (UInt64)mxpuot.jvjini(23))
                        {
                            routed = true;
                            break;
                        }

                        state = -29;
                        break;
                    case -114:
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
                    seed = seed ^ (UInt64)mxpuot.jvjini(966);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(577);
                Boolean passed = false;
                Int32 step = mxpude.exucvn(49);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(475);
                    switch (step)
                    {
                        case -113:
                            hash = reduced.ToString(mxpuos.jvjinf(28579)).GetHashCode();
                            step = -28;
                            break;
                        case -112:
                            step = -27;
                            break;
                        case -111:
                            if ((hash.ToString() + mxpuos.jvjinf(28589)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = -25;
                            break;
                        case -110:
                            // Returning here stops Run before LicenseChainFinal, so confirmed is
                            // not updated and vtbqdf is not called.
                            return;
                        default:
                            step = mxpude.exucvn(49);
                            break;
                    }
                }
            }
            LicenseChainFinal.Run(seed, licenseKey, product);
        }
    }
}
