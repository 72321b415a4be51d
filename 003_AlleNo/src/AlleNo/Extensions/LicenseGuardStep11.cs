/*
 * Eleventh and last numbered guard link. It reduces the seed, picks a route through an XOR state
 * loop, optionally mixes and hashes, and then calls LicenseGuardFinalStep, which alone decides
 * whether jdnihy.sigmqv runs. Reaching this link means none of the earlier hashing loops returned
 * early.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep11
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // A negative lookup sign-extends through long; a zero lookup throws
            // DivideByZeroException.
            seed %= (ulong)(long)jdnilx.uuqnfg(950);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = IronXL.WorkBook.kcnbhf(39);
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(577);
                switch (state)
                {
                    case -78:
                        // Route 0 at or above the threshold; otherwise the state jumps through a
                        // lookup-derived value.
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(951))
                            route = 0;
                        else
                            state = jdniid.rhbhtj(25);
                        break;
                    case -77:
                        state = -3;
                        break;
                    case -76:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(622) >= (ulong)(long)jdnilx.uuqnfg(20))
                            route = 1;
                        else
                            state = -5;
                        break;
                    case -75:
                        route = 2;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(39);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // The mixed seed is what LicenseGuardFinalStep receives before it adds the
                    // current millisecond.
                    seed ^= (ulong)jdnilx.uuqnfg(952);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(953);
                bool passed = false;
                int step = jdnilx.uuqnfg(5);
                while (!passed)
                {
                    // Step advances by XOR with a looked-up key; unmatched values restart at the
                    // initial step.
                    step ^= jdnilx.uuqnfg(959);
                    switch (step)
                    {
                        case 83:
                            hash = reduced.ToString(jdnilw.uuqnfd(9388)).GetHashCode();
                            step = 5;
                            break;
                        case 84:
                            if ((hash.ToString() + jdnilw.uuqnfd(9378)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = jdnilx.uuqnfg(12);
                            break;
                        case 85:
                            step = 4;
                            break;
                        case 86:
                            // Returning here means LicenseGuardFinalStep is not called, so
                            // jdnihy.sigmqv is skipped as well.
                            return;
                        default:
                            step = jdnilx.uuqnfg(5);
                            break;
                    }
                }
            }
            LicenseGuardFinalStep.Run(seed, licenseKey, product);
        }
    }
}
