/*
 * Third guard link. It reduces the seed by a looked-up modulus, decides through an XOR-stepped
 * state loop whether to forward directly, hash, or mix and hash, and then calls LicenseGuardStep04
 * with the resulting seed. The hashing result stays local and is never passed on; what the next
 * link sees depends only on the modulus and the optional XOR.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep03
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // A looked-up zero here would throw DivideByZeroException, and nothing in this chain
            // catches it.
            seed %= (ulong)(long)jdnilx.uuqnfg(916);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnilx.uuqnfg(1033);
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(1087);
                switch (state)
                {
                    case 77:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(917))
                            route = 0;
                        else
                            state = 26;
                        break;
                    case 78:
                        // A modulus test on the already reduced seed selects route 1; otherwise
                        // the state moves on toward the mixing route.
                        if (seed % (ulong)(long)jdnilx.uuqnfg(918) >= (ulong)(long)jdnilx.uuqnfg(6))
                            route = 1;
                        else
                            state = jdnilx.uuqnfg(7);
                        break;
                    case 79:
                        state = 27;
                        break;
                    case 80:
                        route = 2;
                        break;
                    default:
                        state = jdnilx.uuqnfg(1033);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // XOR with a looked-up constant; the following modulus and the next link both
                    // use this changed seed.
                    seed ^= (ulong)jdnilx.uuqnfg(919);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(920);
                bool passed = false;
                int step = jdniil.romidx(24);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(1086);
                    switch (step)
                    {
                        case -85:
                            // Formats the reduced value with a looked-up format string and keeps
                            // only its string hash code.
                            hash = reduced.ToString(jdnilw.uuqnfd(9437)).GetHashCode();
                            step = -1;
                            break;
                        case -84:
                            if ((hash.ToString() + jdnilw.uuqnfd(9427)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = -3;
                            break;
                        case -83:
                            step = IronXL.WorkBook.kcnbhf(33);
                            break;
                        case -82:
                            // Returning here stops the chain before LicenseGuardStep04.
                            return;
                        default:
                            step = jdniil.romidx(24);
                            break;
                    }
                }
            }
            LicenseGuardStep04.Run(seed, licenseKey, product);
        }
    }
}
