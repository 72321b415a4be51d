/*
 * Fifth link of the seed chain. Each call reduces the seed, routes through a state switch that may
 * mark it for skipping or mixing, and optionally runs a hash and length check on a further
 * remainder. If the check does not return early, the resulting seed goes to LicenseChainStep06
 * with the key and product unchanged.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep05
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // This bounded value replaces the incoming seed for the rest of Run and for the next
            // link.
            seed = seed % (UInt64)mxpuot.jvjini(932);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpudc.jldwvn(37);
            // Dispatch works by XORing state each pass; cases that set routed end the loop, and
            // the default restarts it.
            while (!routed)
            {
                state ^= mxpuot.jvjini(272);
                switch (state)
                {
                    case -100:
                        // Meeting the remainder threshold ends routing with both flags false;
                        // otherwise state moves on.
                        if (seed % (UInt64)mxpuot.jvjini(934) >= (UInt64)mxpuot.jvjini(28))
                        {
                            routed = true;
                            break;
                        }

                        state = mxpudc.jldwvn(45);
                        break;
                    case -99:
                        state = -16;
                        break;
                    case -98:
                        // A seed at or above this bound goes straight to the next link, unmixed
                        // and unchecked.
                        if (seed >= (UInt64)mxpuot.jvjini(933))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -15;
                        break;
                    case -97:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpudc.jldwvn(37);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    // The XOR happens only on the mixSeed route, and its result is what
                    // LicenseChainStep06 receives.
                    seed = seed ^ (UInt64)mxpuot.jvjini(935);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(936);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(7);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1104);
                    switch (step)
                    {
                        case 116:
                            if ((hash.ToString() + mxpuos.jvjinf(28285)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = 5;
                            break;
                        case 117:
                            step = mxpuot.jvjini(23);
                            break;
                        case 118:
                            hash = reduced.ToString(mxpuos.jvjinf(28282)).GetHashCode();
                            step = 6;
                            break;
                        case 119:
                            // This return ends the chain without reaching LicenseChainStep06.
                            return;
                        default:
                            step = mxpuot.jvjini(7);
                            break;
                    }
                }
            }
            LicenseChainStep06.Run(seed, licenseKey, product);
        }
    }
}
