/*
 * Sixth link of the seed chain. It bounds the seed with a modulus, runs a routing switch that can
 * set skipCheck or mixSeed, and then runs the check loop, which hashes a formatted remainder and
 * compares a text length, unless skipCheck is set. Afterwards the seed moves on to
 * LicenseChainStep07.
 */
using IronXL.Options;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseChainStep06
    {
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            Int32 hash = 0;
            // The parameter is overwritten, so the reduced seed is the one carried forward.
            seed = seed % (UInt64)mxpuot.jvjini(937);
            Boolean mixSeed = false;
            Boolean skipCheck = false;
            Boolean routed = false;
            Int32 state = mxpuot.jvjini(0);
            // state is XORed before each switch; unmatched values go back to the starting state,
            // and only the routed flag stops the loop.
            while (!routed)
            {
                state ^= mxpuot.jvjini(815);
                switch (state)
                {
                    case 100:
                        // A passing remainder test stops routing with no flag set, so the check
                        // runs on the unmixed seed.
                        if (seed % (UInt64)mxpuot.jvjini(939) >= (UInt64)mxpuot.jvjini(4))
                        {
                            routed = true;
                            break;
                        }

                        state = 1;
                        break;
                    case 101:
                        state = 3;
                        break;
                    case 102:
                        // Reaching this bound sets skipCheck, so neither the XOR nor the hash loop
                        // runs.
                        if (seed >= (UInt64)mxpuot.jvjini(938))
                        {
                            skipCheck = true;
                            routed = true;
                            break;
                        }

                        state = 2;
                        break;
                    case 103:
                        mixSeed = true;
                        routed = true;
                        break;
                    default:
                        state = mxpuot.jvjini(0);
                        break;
                }
            }
            if (!skipCheck)
            {
                if (mixSeed)
                {
                    seed = seed ^ (UInt64)mxpuot.jvjini(940);
                }
                // reduced is used only for hashing; it never replaces seed.
                UInt64 reduced = seed % (UInt64)mxpuot.jvjini(941);
                Boolean passed = false;
                Int32 step = mxpude.exucvn(52);
                while (!passed)
                {
                    step ^= mxpuot.jvjini(508);
                    switch (step)
                    {
                        case -106:
                            hash = reduced.ToString(mxpuos.jvjinf(28179)).GetHashCode();
                            step = -21;
                            break;
                        case -105:
                            step = LoadingOptions.lmiwxi(72);
                            break;
                        case -104:
                            if ((hash.ToString() + mxpuos.jvjinf(28189)).ToCharArray().Count() >= mxpuot.jvjini(6))
                            {
                                passed = true;
                                break;
                            }

                            step = -22;
                            break;
                        case -103:
                            // Leaving Run here means LicenseChainStep07 and all later links are
                            // skipped.
                            return;
                        default:
                            step = mxpude.exucvn(52);
                            break;
                    }
                }
            }
            LicenseChainStep07.Run(seed, licenseKey, product);
        }
    }
}
