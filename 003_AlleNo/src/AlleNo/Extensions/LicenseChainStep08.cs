/*
 * Eighth link of the seed chain. It narrows the seed with a modulus, loops over an XOR-stepped
 * switch to decide on skipping or mixing, and, when not skipping, hashes a formatted remainder and
 * checks the length of the resulting text. The resulting seed continues to LicenseChainStep09 with
 * the key and product as received.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep08
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // Reassigning seed means the reduced value, not the caller's, flows onward.
            seed = seed % (UInt64)mxpuot.jvjini(947);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpunh.ejbgxv(62);
            // The routing loop leaves only when a case sets routed; the default case reloads the
            // starting state.
            while (!routed)
            {
                state ^= mxpuot.jvjini(1104);
                switch (state)
                {
                    case -101:
                        state = mxpucw.coppco(102);
                        break;
                    case -100:
                        // If the remainder meets the threshold, routing finishes with neither flag
                        // set.
                        if (seed % (UInt64)mxpuot.jvjini(141) >= (UInt64)mxpuot.jvjini(28))
                        {
                            routed = true;
                            break;
                        }

                        state = -20;
                        break;
                    case -99:
                        // At or above this bound, the seed goes on without the XOR or the check.
                        if (seed >= (UInt64)mxpuot.jvjini(948))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -18;
                        break;
                    case -98:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpunh.ejbgxv(62);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(949);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(86);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(5);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(964);
                    switch (step)
                    {
                        case 108:
                            // Formats the remainder with a fixed format string and takes its
                            // string hash; this is the only write to hash.
                            hash = reduced.ToString(mxpuos.jvjinf(28629)).GetHashCode();
                            step = 0;
                            break;
                        case 109:
                            step = 3;
                            break;
                        case 110:
                            if ((hash.ToString() + mxpuos.jvjinf(28631)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = 1;
                            break;
                        case 111:
                            // This exit prevents LicenseChainStep09 and the later links from
                            // running.
                            return;
                        default:
                            step = mxpuot.jvjini(5);
                            break;
                    }
                }
            }
            LicenseChainStep09.Run(seed, licenseKey, product);
        }
    }
}
