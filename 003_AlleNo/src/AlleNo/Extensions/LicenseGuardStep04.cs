/*
 * Fourth guard link. Like the others, it shrinks the seed, chooses a route in a state loop whose
 * switch value is XORed on every pass, optionally XOR-mixes and hashes, and then forwards to
 * LicenseGuardStep05. Any change to the lookup keys here changes which route is taken and
 * therefore the seed that every later link starts from.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardStep04
    {
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            int hash = default;
            // Unsigned modulus: the result is always smaller than the modulus after the
            // long-to-ulong cast.
            seed %= (ulong)(long)jdnilx.uuqnfg(921);
            // route: 0 = next step, 1 = hash, 2 = mix seed and hash
            int route = -1;
            int state = jdnilx.uuqnfg(6);
            while (route < 0)
            {
                // The XOR key is fixed, so an unmatched state always lands on default and restarts
                // from the initial value, never on a random case.
                state ^= jdnilx.uuqnfg(1010);
                switch (state)
                {
                    case 81:
                        state = 1;
                        break;
                    case 82:
                        if (seed % (ulong)(long)jdnilx.uuqnfg(923) >= (ulong)(long)jdnilx.uuqnfg(20))
                            route = 1;
                        else
                            state = jdnilx.uuqnfg(7);
                        break;
                    case 83:
                        // Route 0 forwards directly; below the threshold the state is redirected,
                        // not rejected.
                        if (seed >= (ulong)(long)jdnilx.uuqnfg(922))
                            route = 0;
                        else
                            state = 2;
                        break;
                    case 84:
                        route = 2;
                        break;
                    default:
                        state = jdnilx.uuqnfg(6);
                        break;
                }
            }
            if (route > 0)
            {
                if (route == 2)
                {
                    seed ^= (ulong)jdnilx.uuqnfg(924);
                }
                ulong reduced = seed % (ulong)(long)jdnilx.uuqnfg(539);
                bool passed = false;
                int step = jdnilx.uuqnfg(1033);
                while (!passed)
                {
                    step ^= jdnilx.uuqnfg(1026);
                    switch (step)
                    {
                        case 85:
                            hash = reduced.ToString(jdnilw.uuqnfd(9411)).GetHashCode();
                            step = 27;
                            break;
                        case 86:
                            step = 26;
                            break;
                        case 87:
                            // hash.ToString() is never empty, since 0 gives "0" and negatives
                            // carry a sign, so the counted length is at least one plus the suffix
                            // length.
                            if ((hash.ToString() + jdnilw.uuqnfd(9409)).ToArray<char>().Count<char>() >= jdnilx.uuqnfg(6))
                                passed = true;
                            else
                                step = jdnilx.uuqnfg(43);
                            break;
                        case 88:
                            // Ends this call without reaching LicenseGuardStep05.
                            return;
                        default:
                            step = jdnilx.uuqnfg(1033);
                            break;
                    }
                }
            }
            LicenseGuardStep05.Run(seed, licenseKey, product);
        }
    }
}
