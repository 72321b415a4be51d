/*
 * Tenth link of the seed chain. It reduces the seed, then runs a routing switch whose cases may
 * flag the seed for skipping the check or for an XOR. It runs the hash and length check unless
 * skipping, then passes the seed, key and product to LicenseChainStep11.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep10
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // From this point seed is bounded by the divisor, and that bounded value is forwarded.
            seed = seed % (UInt64)mxpuot.jvjini(954);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpuot.jvjini(40);
            // The loop XORs state each pass and ends only on a case that sets routed; the default
            // reloads the start value.
            while (!routed)
            {
                state ^= mxpuot.jvjini(32);
                switch (state)
                {
                    case 117:
                        state = mxpuot.jvjini(38);
                        break;
                    case 118:
                        // Routing ends unmixed when the remainder meets the threshold; otherwise
                        // state changes and the loop repeats.
                        if (seed % (UInt64)mxpuot.jvjini(956) >= (UInt64)mxpuot.jvjini(6))
                        {
                            routed = true;
                            break;
                        }

                        state = 28;
                        break;
                    case 119:
                        // At or above this bound, skipCheck is set and the check block does not
                        // run.
                        if (seed >= (UInt64)mxpuot.jvjini(955))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = 18;
                        break;
                    case 120:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpuot.jvjini(40);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(957);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(958);
                Boolean passed = false;
                Int32 step = mxpude.exucvn(54);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1103);
                    switch (step)
                    {
                        case -109:
                            step = mxpunn.ragjyl(97);
                            break;
                        case -108:
                            // Hashes the formatted remainder; hash is only read by the length
                            // test.
                            hash = reduced.ToString(mxpuos.jvjinf(28654)).GetHashCode();
                            step = -7;
                            break;
                        case -107:
                            if ((hash.ToString() + mxpuos.jvjinf(28648)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = -6;
                            break;
                        case -106:
                            // Ends Run early, so LicenseChainStep11 and everything after it is
                            // skipped.
                            return;
                        default:
                            step = mxpude.exucvn(54);
                            break;
                    }
                }
            }
            LicenseChainStep11.Run(seed, licenseKey, product);
        }
    }
}
