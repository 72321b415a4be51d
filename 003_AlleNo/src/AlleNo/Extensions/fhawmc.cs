/*
 * Forms the chain link from fhawmb to fhawmd.kmyfaw. It reduces the seed, then a keyed loop
 * forwards it when a threshold is met. Otherwise it exits by a modulus test or by setting a
 * scramble flag. After the optional XOR, the remainder is formatted and hashed in a second keyed
 * loop, and a length test on the hash text decides whether to forward or fall through toward a
 * return. The licence key and product are carried unchanged to the next link.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmc
    {
        internal static void bpjinr(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // Bounds the seed by this link's table modulus before any comparison.
            seed %= (ulong)fhawrd.mftaav(946);
            bool scramble = false;
            int state = fhawrd.mftaav(16);
            for (bool scanning = true; scanning; )
            {
                // Each iteration XORs the state with a key, and the result selects a case. A
                // case's literal assignment is decoded on the following pass.
                state ^= fhawrd.mftaav(31);
                switch (state)
                {
                    case 85:
                        if (seed % (ulong)fhawrd.mftaav(593) >= (ulong)fhawrd.mftaav(20))
                            scanning = false;
                        else
                            state = fhawrd.mftaav(0);
                        break;
                    case 86:
                        // Forwards the reduced seed as soon as it reaches the threshold.
                        if (seed >= (ulong)fhawrd.mftaav(947))
                        {
                            fhawmd.kmyfaw(seed, licenseKey, product);
                            return;
                        }
                        state = 13;
                        break;
                    case 87:
                        state = 15;
                        break;
                    case 88:
                        scramble = true;
                        scanning = false;
                        break;
                    // Resets unmatched states to the starting value so dispatch continues.
                    default:
                        state = fhawrd.mftaav(16);
                        break;
                }
            }
            // Scrambles only after the flagged exit, so the remainder below depends on which exit
            // was taken.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(948);
            ulong remainder = seed % (ulong)fhawrd.mftaav(949);
            state = fhawrd.mftaav(58);
            while (true)
            {
                state ^= fhawrd.mftaav(1085);
                switch (state)
                {
                    case 76:
                        // Keeps the hash code of the remainder formatted with a table string.
                        hash = remainder.ToString(fhawrc.mftaas(91)).GetHashCode();
                        state = 23;
                        break;
                    case 77:
                        state = 20;
                        break;
                    case 78:
                        // The character count of the hash text plus a suffix must reach the bound
                        // for the chain to continue.
                        if ((hash.ToString() + fhawrc.mftaas(69)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawmd.kmyfaw(seed, licenseKey, product);
                            return;
                        }
                        state = fhawrd.mftaav(11);
                        break;
                    case 79:
                        return;
                    default:
                        state = fhawrd.mftaav(58);
                        break;
                }
            }
        }
    }
}
