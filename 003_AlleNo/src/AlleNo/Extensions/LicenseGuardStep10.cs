/*
 * Tenth guard link. It reduces the seed, uses an XOR-driven switch to choose a route, and on
 * routes 1 and 2 hashes the formatted remainder and checks its length before calling
 * LicenseGuardStep11. The seed forwarded is either the reduced one or its XOR-mixed form.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep10
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Narrows the seed; the result is below the looked-up modulus when that modulus is
            // read as an unsigned value.
            seed %= (ulong)(long)jdnilx.uuqnfg(946);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = IronXL.WorkBook.kcnbhf(33);
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(1010);
                switch (state)
                {
                    case -83:
                        // Remainder test on the reduced seed: passing it selects hashing without
                        // mixing.
                        if (seed % (ulong)(long)jdnilx.uuqnfg(593) >= (ulong)(long)jdnilx.uuqnfg(20))
                            route = 1;
                        else
                            state = jdniid.rhbhtj(22);
                        break;
                    case -82:
                        // Reaching the threshold forwards the seed without entering the hashing
                        // block.
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(947))
                            route = 0;
                        else
                            state = -3;
                        break;
                    case -81:
                        state = -1;
                        break;
                    case -80:
                        route = 2;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(33);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // Route 2 only: XOR-mixes the seed, and the changed value is passed to
                    // LicenseGuardStep11.
                    seed ^= (ulong)jdnilx.uuqnfg(948);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(949);
                bool passed = false;
                int step = jdnilx.uuqnfg(1033);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(47);
                    switch (step)
                    {
                        case 81:
                            if ((hash.ToString() + jdnilw.uuqnfd(9347)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = 31;
                            break;
                        case 82:
                            // Hashes the reduced seed's formatted text; string hash codes can
                            // differ between processes, so this value should not be stored.
                            hash = reduced.ToString(jdnilw.uuqnfd(9402)).GetHashCode();
                            step = jdnilx.uuqnfg(66);
                            break;
                        case 83:
                            step = 24;
                            break;
                        case 84:
                            // Ends the method early; LicenseGuardStep11 does not run.
                            return;
                        default:
                            step = jdnilx.uuqnfg(1033);
                            break;
                    }
                }
            }
            LicenseGuardStep11.Run(seed, licenseKey, product);
        }
    }
}
