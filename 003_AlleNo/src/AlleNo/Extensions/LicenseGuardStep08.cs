/*
 * Eighth guard link. It applies its own modulus to the seed, picks a route with an XOR-stepped
 * switch, optionally mixes the seed and hashes its reduced form, and then passes control and the
 * seed to LicenseGuardStep09. Each link's modulus is applied in turn, so the seed shrinks or stays
 * the same along the chain except where an XOR mixes it.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep08
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // If the lookup gives 0, the modulus throws DivideByZeroException and the chain stops
            // with an exception.
            seed %= (ulong)(long)jdnilx.uuqnfg(938);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnilx.uuqnfg(486);
            while (route < 0)
            {
                // The state is updated before the switch on every pass, including the first, so
                // the initial value is never matched directly.
                state ^= jdnilx.uuqnfg(386);
                switch (state)
                {
                    case 81:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(939))
                            route = 0;
                        else
                            state = 29;
                        break;
                    case 82:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(940) >= (ulong)(long)jdnilx.uuqnfg(5))
                            route = 1;
                        else
                            state = 27;
                        break;
                    case 83:
                        state = jdnilx.uuqnfg(1061);
                        break;
                    case 84:
                        route = 2;
                        break;
                    default:
                        state = jdnilx.uuqnfg(486);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    // After this XOR the seed can exceed earlier moduli; no later reduction
                    // happens in this link.
                    seed ^= (ulong)jdnilx.uuqnfg(941);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(942);
                bool passed = false;
                int step = LicensingException.kfUBLFPaRFGw(47);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(1026);
                    // Loop over step: one case hashes, one checks the length, one only moves the
                    // step, and one returns.
                    switch (step)
                    {
                        case -83:
                            if ((hash.ToString() + jdnilw.uuqnfd(9455)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = -4;
                            break;
                        case -82:
                            hash = reduced.ToString(jdnilw.uuqnfd(9446)).GetHashCode();
                            step = LicensingException.kfUBLFPaRFGw(48);
                            break;
                        case -81:
                            step = -29;
                            break;
                        case -80:
                            // Leaving here means LicenseGuardStep09 is never reached for this
                            // call.
                            return;
                        default:
                            step = LicensingException.kfUBLFPaRFGw(47);
                            break;
                    }
                }
            }
            LicenseGuardStep09.Run(seed, licenseKey, product);
        }
    }
}
