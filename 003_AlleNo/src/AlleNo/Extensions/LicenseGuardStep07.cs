/*
 * Seventh guard link, with the same reduce, route, optional mix and hash pattern, ending with a
 * call to LicenseGuardStep08. It neither reads nor changes licenseKey or product. Its only lasting
 * effect is the seed value it forwards, or, through the early-return case, cutting the chain short
 * before the final step.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep07
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Reduces the seed before any routing, so every comparison below sees a value smaller
            // than this modulus.
            seed %= (ulong)(long)jdnilx.uuqnfg(934);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = LicensingException.kfUBLFPaRFGw(48);
            while (route < 0)
            {
                state ^= jdnilx.uuqnfg(544);
                switch (state)
                {
                    case -85:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(935))
                            route = 0;
                        else
                            state = -26;
                        break;
                    case -84:
                        // The modulus test applies to the already reduced seed, and a second
                        // looked-up value is the threshold.
                        if (seed % (ulong)(long)jdnilx.uuqnfg(936) >= (ulong)(long)jdnilx.uuqnfg(46))
                            route = 1;
                        else
                            state = -28;
                        break;
                    case -83:
                        // This case only moves the state, through another lookup helper; it
                        // assigns no route.
                        state = jdnhxo.svgxts(44);
                        break;
                    case -82:
                        route = 2;
                        break;
                    default:
                        state = LicensingException.kfUBLFPaRFGw(48);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    seed ^= (ulong)jdnilx.uuqnfg(937);
                }
                // reduced is used only for hashing; the seed forwarded to the next link is not
                // reduced by this modulus.
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(663);
                bool passed = false;
                int step = jdnilx.uuqnfg(0);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(1042);
                    switch (step)
                    {
                        case 80:
                            // If this case runs before the hashing case, hash is still 0 and the
                            // text checked is "0" plus the suffix.
                            if ((hash.ToString() + jdnilw.uuqnfd(9354)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = 1;
                            break;
                        case 81:
                            step = jdnilx.uuqnfg(6);
                            break;
                        case 82:
                            hash = reduced.ToString(jdnilw.uuqnfd(9357)).GetHashCode();
                            step = 2;
                            break;
                        case 83:
                            // Returns before LicenseGuardStep08, so the rest of the chain does not
                            // run.
                            return;
                        default:
                            step = jdnilx.uuqnfg(0);
                            break;
                    }
                }
            }
            LicenseGuardStep08.Run(seed, licenseKey, product);
        }
    }
}
