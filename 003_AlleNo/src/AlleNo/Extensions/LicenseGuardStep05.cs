/*
 * Fifth guard link. It reduces the seed, uses an XOR-driven switch to pick whether to forward,
 * hash, or mix and hash, and then calls LicenseGuardStep06. Its start state and XOR key come from
 * different lookup helpers, so the route depends on several external tables agreeing with the case
 * labels below.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep05
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // seed is a value parameter, so these reductions affect only this link and the ones it
            // calls.
            seed %= (ulong)(long)jdnilx.uuqnfg(925);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnhxo.svgxts(44);
            while (route < 0)
            {
                // Case labels are negative here; they match only if the XOR of the start state and
                // the key gives those values.
                state ^= jdnilx.uuqnfg(549);
                switch (state)
                {
                    case -84:
                        state = jdniil.romidx(23);
                        break;
                    case -83:
                        // Route 1 hashes without mixing; a failed test moves the state rather than
                        // ending the loop.
                        if (seed % (ulong)(long)jdnilx.uuqnfg(288) >= (ulong)(long)jdnilx.uuqnfg(41))
                            route = 1;
                        else
                            state = -26;
                        break;
                    case -82:
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(926))
                            route = 0;
                        else
                            state = -28;
                        break;
                    case -81:
                        route = 2;
                        break;
                    default:
                        state = jdnhxo.svgxts(44);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    seed ^= (ulong)jdnilx.uuqnfg(927);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(928);
                bool passed = false;
                // The step counter follows its own XOR key and start value, independent of the
                // route loop above.
                int step = LicensingException.kfUBLFPaRFGw(42);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(51);
                    switch (step)
                    {
                        case -85:
                            step = -2;
                            break;
                        case -84:
                            // Overwrites the default hash of 0; the check below may run before or
                            // after this, depending on the state order.
                            hash = reduced.ToString(jdnilw.uuqnfd(9457)).GetHashCode();
                            step = -8;
                            break;
                        case -83:
                            if ((hash.ToString() + jdnilw.uuqnfd(9463)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = jdniil.romidx(29);
                            break;
                        case -82:
                            // Returning ends the chain at this link; LicenseGuardStep06 is not
                            // called.
                            return;
                        default:
                            step = LicensingException.kfUBLFPaRFGw(42);
                            break;
                    }
                }
            }
            LicenseGuardStep06.Run(seed, licenseKey, product);
        }
    }
}
