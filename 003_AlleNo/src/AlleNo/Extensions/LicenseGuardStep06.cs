/*
 * Sixth guard link. It reduces the seed by a looked-up modulus, routes it through an XOR state
 * loop, and on routes 1 and 2 runs a second loop that hashes the formatted reduced seed and tests
 * the hash's text length. Unless that loop returns, the seed, now possibly XOR-changed, goes to
 * LicenseGuardStep07.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep06
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // A negative lookup sign-extends through long; for example -2 becomes
            // 18446744073709551614.
            seed %= (ulong)(long)jdnilx.uuqnfg(929);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnilx.uuqnfg(0);
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(544);
                switch (state)
                {
                    case 74:
                        // At or above the threshold the seed is forwarded unchanged (route 0).
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(930))
                            route = 0;
                        else
                            state = 1;
                        break;
                    case 75:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(931) >= (ulong)(long)jdnilx.uuqnfg(46))
                            route = 1;
                        else
                            state = 7;
                        break;
                    case 76:
                        state = 6;
                        break;
                    case 77:
                        route = 2;
                        break;
                    default:
                        state = jdnilx.uuqnfg(0);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // XOR mixing happens before the second modulus, so reduced reflects the mixed
                    // seed.
                    seed ^= (ulong)jdnilx.uuqnfg(932);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(933);
                bool passed = false;
                int step = jdnilx.uuqnfg(5);
                while (!passed)
                {
                    // The XOR key differs from the route loop's key, so step values are not shared
                    // with state values.
                    step ^= jdnilx.uuqnfg(577);
                    switch (step)
                    {
                        case 75:
                            step = 5;
                            break;
                        case 76:
                            hash = reduced.ToString(jdnilw.uuqnfd(9444)).GetHashCode();
                            step = jdnilx.uuqnfg(6);
                            break;
                        case 77:
                            // The check counts the characters of the hash text plus a looked-up
                            // suffix against a looked-up minimum.
                            if ((hash.ToString() + jdnilw.uuqnfd(9370)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = 0;
                            break;
                        case 78:
                            // Early exit: LicenseGuardStep07 is skipped for this call.
                            return;
                        default:
                            step = jdnilx.uuqnfg(5);
                            break;
                    }
                }
            }
            LicenseGuardStep07.Run(seed, licenseKey, product);
        }
    }
}
