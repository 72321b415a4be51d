/*
 * Ninth guard link. It reduces the seed, lets an XOR state loop choose between forwarding,
 * hashing, or mixing then hashing, and then calls LicenseGuardStep10. The hashing loop's outcome
 * is not kept, apart from its ability to return early and end the chain at this point.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep09
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Seed reduction by a looked-up modulus; the long cast keeps a negative lookup from
            // becoming a small divisor.
            seed %= (ulong)(long)jdnilx.uuqnfg(943);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdniil.romidx(18);
            while (route < 0)
            {
                // The route loop uses XOR key 51 from the lookup; unmatched states reset to the
                // start value.
                state ^= jdnilx.uuqnfg(51);
                switch (state)
                {
                    case -78:
                        // Route 1 is taken when the remainder test passes; otherwise the state is
                        // shifted toward another case.
                        if (seed % (ulong)(long)jdnilx.uuqnfg(485) >= (ulong)(long)jdnilx.uuqnfg(8))
                            route = 1;
                        else
                            state = -32;
                        break;
                    case -77:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(944))
                            route = 0;
                        else
                            state = jdnhxo.svgxts(44);
                        break;
                    case -76:
                        state = -31;
                        break;
                    case -75:
                        route = 2;
                        break;
                    default:
                        state = jdniil.romidx(18);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    seed ^= (ulong)jdnilx.uuqnfg(945);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(296);
                bool passed = false;
                int step = jdniil.romidx(28);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(505);
                    switch (step)
                    {
                        case -78:
                            // Format string and suffix come from string lookups; only the
                            // resulting hash code length matters below.
                            hash = reduced.ToString(jdnilw.uuqnfd(9373)).GetHashCode();
                            step = -2;
                            break;
                        case -77:
                            if ((hash.ToString() + jdnilw.uuqnfd(9363)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = -8;
                            break;
                        case -76:
                            step = LicensingException.kfUBLFPaRFGw(42);
                            break;
                        case -75:
                            // Returning here skips LicenseGuardStep10 and every later link,
                            // including the final step.
                            return;
                        default:
                            step = jdniil.romidx(28);
                            break;
                    }
                }
            }
            LicenseGuardStep10.Run(seed, licenseKey, product);
        }
    }
}
