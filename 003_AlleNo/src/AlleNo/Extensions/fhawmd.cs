/*
 * Forms the last hashing link before fhawme.keviij. It reduces the seed, and a keyed state loop
 * forwards it when a threshold is met. Otherwise the loop exits through a modulus test or a
 * scramble flag that XORs the seed. A second keyed loop formats and hashes the remainder, then
 * forwards when the hash text with a suffix is long enough or reaches a return case. Unlike
 * earlier links, both loops here XOR with the same table key.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmd
    {
        internal static void kmyfaw(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // Bounds the incoming seed to this link's modulus before testing it.
            seed %= (ulong)fhawrd.mftaav(950);
            bool scramble = false;
            int state = fhawpw.fkqaqy(45);
            for (bool scanning = true; scanning; )
            {
                // The state is XORed with the key before each dispatch. The same key is reused in
                // the second loop.
                state ^= fhawrd.mftaav(544);
                switch (state)
                {
                    case -77:
                        if (seed % (ulong)fhawrd.mftaav(622) >= (ulong)fhawrd.mftaav(20))
                            scanning = false;
                        else
                            state = -4;
                        break;
                    case -76:
                        // Reaching the threshold hands the seed, licence key and product to
                        // keviij, which is where the current time is mixed in.
                        if (seed >= (ulong)fhawrd.mftaav(951))
                        {
                            fhawme.keviij(seed, licenseKey, product);
                            return;
                        }
                        state = fhawpw.fkqaqy(24);
                        break;
                    case -75:
                        state = -1;
                        break;
                    case -74:
                        scramble = true;
                        scanning = false;
                        break;
                    // Any unmatched state restarts from the initial value.
                    default:
                        state = fhawpw.fkqaqy(45);
                        break;
                }
            }
            // Applies the scramble only after the flagged exit.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(952);
            ulong remainder = seed % (ulong)fhawrd.mftaav(953);
            state = fhawrd.mftaav(4);
            while (true)
            {
                state ^= fhawrd.mftaav(544);
                switch (state)
                {
                    case 74:
                        state = 0;
                        break;
                    case 75:
                        // This test sits before the hashing case in the switch. If reached first,
                        // it measures "0" plus the suffix.
                        if ((hash.ToString() + fhawrc.mftaas(1954)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawme.keviij(seed, licenseKey, product);
                            return;
                        }
                        state = 7;
                        break;
                    case 76:
                        // Stores the hash code of the remainder's formatted text.
                        hash = remainder.ToString(fhawrc.mftaas(1963)).GetHashCode();
                        state = 1;
                        break;
                    case 77:
                        return;
                    default:
                        state = fhawrd.mftaav(4);
                        break;
                }
            }
        }
    }
}
