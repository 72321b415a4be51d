/*
 * Narrows the incoming seed, runs a small XOR-driven state loop to choose a route, and then hands
 * the seed, key and product to LicenseGuardStep02. Route 0 forwards at once. Routes 1 and 2 first
 * run a hashing loop, and route 2 also XORs the seed, so the next step receives a different value.
 * The key and product are only passed along here.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep01
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Casting the looked-up int through long sign-extends it, so -1 becomes a modulus of
            // 18446744073709551615; a looked-up 0 throws DivideByZeroException.
            seed %= (ulong)(long)jdnilx.uuqnfg(909);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = IronXL.WorkBook.kcnbhf(33);
            while (route < 0)
            {
                // The state is XORed before every switch, so case labels match the XORed value
                // rather than the stored one; any unmatched value falls to default and restarts
                // from the initial state.
                state ^= jdnilx.uuqnfg(47);
                switch (state)
                {
                    case -76:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(910) >= (ulong)(long)jdnilx.uuqnfg(5))
                            route = 1;
                        else
                            state = -4;
                        break;
                    case -75:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(338))
                            route = 0;
                        else
                            state = -1;
                        break;
                    case -74:
                        state = -3;
                        break;
                    case -73:
                        route = 2;
                        break;
                    default:
                        state = IronXL.WorkBook.kcnbhf(33);
                        break;
                }
            }
            // Route 0 skips this block, so the reduced seed reaches the next step unchanged.
            if (route > 0)
            {
                if (route == 2)
                {
                    seed ^= (ulong)jdnilx.uuqnfg(911);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(180);
                bool passed = false;
                int step = jdnilx.uuqnfg(1);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(51);
                    switch (step)
                    {
                        case 84:
                            // hash stays 0 until this case runs, so a length check reached first
                            // formats 0 plus the suffix.
                            hash = reduced.ToString(jdnilw.uuqnfd(9278)).GetHashCode();
                            step = 0;
                            break;
                        case 85:
                            if ((hash.ToString() + jdnilw.uuqnfd(9276)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = 2;
                            break;
                        case 86:
                            step = jdnilx.uuqnfg(6);
                            break;
                        case 87:
                            // Returning here ends the method before LicenseGuardStep02, so the
                            // rest of the chain, including the final call, is skipped.
                            return;
                        default:
                            step = jdnilx.uuqnfg(1);
                            break;
                    }
                }
            }
            LicenseGuardStep02.Run(seed, licenseKey, product);
        }
    }
}
