/*
 * Second link of the guard chain, with the same shape as the first but its own lookup keys. It
 * reduces the seed, picks route 0, 1 or 2 in an XOR state loop, optionally mixes and hashes, and
 * then passes the seed on to LicenseGuardStep03. Only the seed changes between links; licenseKey
 * and product go through untouched.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep02
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // If the looked-up modulus is negative, the long cast makes it a huge ulong, and any
            // seed below it stays as it is.
            seed %= (ulong)(long)jdnilx.uuqnfg(912);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnilx.uuqnfg(1);
            // This loop exits only when one case assigns a route; the other cases just move the
            // state.
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(1026);
                switch (state)
                {
                    case 76:
                        state = jdnilx.uuqnfg(0);
                        break;
                    case 77:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(913))
                            route = 0;
                        else
                            state = 2;
                        break;
                    case 78:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(914) >= (ulong)(long)jdnilx.uuqnfg(5))
                            route = 1;
                        else
                            state = 3;
                        break;
                    case 79:
                        route = 2;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // Only route 2 mixes the seed, and the mixed value is what LicenseGuardStep03
                    // receives.
                    seed ^= (ulong)jdnilx.uuqnfg(915);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(9);
                bool passed = false;
                int step = IronXL.WorkBook.kcnbhf(39);
                // This loop ends only when the length check sets passed or a case returns.
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(1026);
                    switch (step)
                    {
                        case -82:
                            if ((hash.ToString() + jdnilw.uuqnfd(9263)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = -3;
                            break;
                        case -81:
                            step = jdniid.rhbhtj(14);
                            break;
                        case -80:
                            hash = reduced.ToString(jdnilw.uuqnfd(9254)).GetHashCode();
                            step = -30;
                            break;
                        case -79:
                            // Early return: LicenseGuardStep03 and every later link are not run
                            // for this call.
                            return;
                        default:
                            step = IronXL.WorkBook.kcnbhf(39);
                            break;
                    }
                }
            }
            LicenseGuardStep03.Run(seed, licenseKey, product);
        }
    }
}
