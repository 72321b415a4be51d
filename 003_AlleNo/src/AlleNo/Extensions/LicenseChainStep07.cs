/*
 * Seventh link of the seed chain. The seed is reduced, a state-driven switch chooses between a
 * plain route, a skip route and a mixing route, and the chosen route controls whether the seed is
 * XORed and whether the hash-length check runs. LicenseChainStep08 then gets the seed, key and
 * product, unless the check loop returned.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep07
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // All later tests use this reduced seed, and so does the next link.
            seed = seed % (UInt64)mxpuot.jvjini(942);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpucw.coppco(111);
            // Each pass XORs state and switches on it; only routed stops the loop, and any
            // unmatched value resets state to its start.
            while (!routed)
            {
                state ^= mxpuot.jvjini(508);
                switch (state)
                {
                    case -105:
                        state = -28;
                        break;
                    case -104:
                        // When the remainder meets the threshold, routing ends unmixed; otherwise
                        // state is set to another value.
                        if (seed % (UInt64)mxpuot.jvjini(944) >= (UInt64)mxpuot.jvjini(25))
                        {
                            routed = true;
                            break;
                        }

                        state = mxpucw.coppco(102);
                        break;
                    case -103:
                        // A seed at or above this bound skips the check block entirely.
                        if (seed >= (UInt64)mxpuot.jvjini(943))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = -21;
                        break;
                    case -102:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpucw.coppco(111);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(945);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(946);
                Boolean passed = false;
                Int32 step = mxpudc.jldwvn(34);
                // The check loop XORs step each pass; it ends when passed is set or when case -99
                // returns.
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1071);
                    switch (step)
                    {
                        case -102:
                            step = -11;
                            break;
                        case -101:
                            hash = reduced.ToString(mxpuos.jvjinf(28209)).GetHashCode();
                            step = -13;
                            break;
                        case -100:
                            if ((hash.ToString() + mxpuos.jvjinf(28211)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = mxpudc.jldwvn(45);
                            break;
                        case -99:
                            // Returning here stops the chain before LicenseChainStep08.
                            return;
                        default:
                            step = mxpudc.jldwvn(34);
                            break;
                    }
                }
            }
            LicenseChainStep08.Run(seed, licenseKey, product);
        }
    }
}
