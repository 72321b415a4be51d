/*
 * Third link of the seed chain. A routing loop sets at most one of two flags: skipCheck, which
 * bypasses the hash-and-length check, or mixSeed, which XORs the seed before the check. The seed
 * that results is passed on to LicenseChainStep04 together with the untouched key and product,
 * unless the check loop returns first.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep03
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // Reduce first; every comparison and XOR below works on this bounded value.
            seed = seed % (UInt64)mxpuot.jvjini(926);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpuot.jvjini(5);
            // The loop dispatches on state after XORing it each pass, and the default case sends
            // state back to its initial value.
            while (!routed)
            {
                state ^= mxpuot.jvjini(508);
                switch (state)
                {
                    case 111:
                        state = mxpuot.jvjini(1063);
                        break;
                    case 112:
                        // A remainder at or above the threshold ends routing without mixing; a
                        // smaller one moves state on and keeps the loop going.
                        if (seed % (UInt64)mxpuot.jvjini(422) >= (UInt64)mxpuot.jvjini(4))
                        {
                            routed = true;
                            break;
                        }

                        state = 1;
                        break;
                    case 113:
                        // A seed at or above this bound bypasses both the XOR and the check.
                        if (seed >= (UInt64)mxpuot.jvjini(220))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = 3;
                        break;
                    case 114:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpuot.jvjini(5);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(927);
                }
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(467);
                Boolean passed = false;
                Int32 step = mxpuot.jvjini(11);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(1103);
                    switch (step)
                    {
                        case 100:
                            // Only this case writes hash; reduced is formatted with a fixed format
                            // string before hashing.
                            hash = reduced.ToString(mxpuos.jvjinf(28322)).GetHashCode();
                            step = 10;
                            break;
                        case 101:
                            step = 9;
                            break;
                        case 102:
                            if ((hash.ToString() + mxpuos.jvjinf(28332)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = mxpuot.jvjini(28);
                            break;
                        case 103:
                            // Ends Run without calling LicenseChainStep04, so no later link runs.
                            return;
                        default:
                            step = mxpuot.jvjini(11);
                            break;
                    }
                }
            }
            LicenseChainStep04.Run(seed, licenseKey, product);
        }
    }
}
