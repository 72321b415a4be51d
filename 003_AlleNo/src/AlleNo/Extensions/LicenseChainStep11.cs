/*
 * Eleventh link of the seed chain. It reduces the seed, lets an XOR-stepped switch decide whether
 * to skip or mix, optionally XORs the seed, and runs a hash-and-length check unless skipping.
 * Barring an early return from the check loop, it forwards the seed with the key and product to
 * LicenseChainStep12.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep11
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The reduced seed overwrites the parameter and is what the following steps use.
            seed = seed % (UInt64)mxpuot.jvjini(959);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpude.exucvn(54);
            // Each pass XORs state and dispatches; routed ends the loop, and the default case
            // returns state to its start.
            while (!routed)
            {
                state ^= mxpuot.jvjini(1103);
                switch (state)
                {
                    case -110:
                        // A remainder meeting the threshold finishes routing with no flag set;
                        // otherwise state is reassigned.
                        if (seed % (UInt64)mxpuot.jvjini(748) >= (UInt64)mxpuot.jvjini(8))
                        {
                            routed = true;
                            break;
                        }

                        state = -7;
                        break;
                    case -109:
                        state = -1;
                        break;
                    case -108:
                        // A seed at or above this bound bypasses both the XOR and the check.
                        if (seed >= (UInt64)mxpuot.jvjini(960))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -2;
                        break;
                    case -107:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpude.exucvn(54);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(961);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(962);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(1003);
                // The check loop stops when the length test sets passed, or it leaves Run through
                // case 117.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1097);
                    switch (step)
                    {
                        case 114:
                            hash = reduced.ToString(mxpuos.jvjinf(28557)).GetHashCode();
                            step = mxpuot.jvjini(50);
                            break;
                        case 115:
                            if ((hash.ToString() + mxpuos.jvjinf(28559)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = 28;
                            break;
                        case 116:
                            step = 29;
                            break;
                        case 117:
                            // This return ends the chain before LicenseChainStep12.
                            return;
                        default:
                            step = mxpuot.jvjini(1003);
                            break;
                    }
                }
            }
            LicenseChainStep12.Run(seed, licenseKey, product);
        }
    }
}
