/*
 * Forms the chain link from fhawlz to fhawmb.mprlrq. It reduces the seed, then a keyed state loop
 * checks a threshold and forwards when it is met. Otherwise the loop ends through a second modulus
 * test or by setting a scramble flag. The flag XORs the seed before a remainder is taken. A second
 * keyed loop hashes the formatted remainder and forwards when the hash text with a suffix reaches
 * a minimum length, or it returns. The key and product pass through unread.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawma
    {
        internal static void dwpgry(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // Reduces the caller's seed by this link's modulus before any test.
            seed %= (ulong)fhawrd.mftaav(938);
            bool scramble = false;
            int state = fhawrd.mftaav(14);
            for (bool scanning = true; scanning; )
            {
                // XORing the state with the key selects each next case. Assignments such as 10 or
                // 12 only act after that XOR.
                state ^= fhawrd.mftaav(959);
                switch (state)
                {
                    case 90:
                        // Forwards the reduced seed once it meets the threshold, skipping the
                        // scramble and hash steps.
                        if (seed >= (ulong)fhawrd.mftaav(939))
                        {
                            fhawmb.mprlrq(seed, licenseKey, product);
                            return;
                        }
                        state = 10;
                        break;
                    case 91:
                        if (seed % (ulong)fhawrd.mftaav(940) >= (ulong)fhawrd.mftaav(5))
                            scanning = false;
                        else
                            state = 12;
                        break;
                    case 92:
                        state = fhawrd.mftaav(40);
                        break;
                    case 93:
                        scramble = true;
                        scanning = false;
                        break;
                    // Falls back to the start state for unmatched values.
                    default:
                        state = fhawrd.mftaav(14);
                        break;
                }
            }
            // Only the flagged exit scrambles the seed.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(941);
            ulong remainder = seed % (ulong)fhawrd.mftaav(942);
            state = fhawrd.mftaav(0);
            while (true)
            {
                state ^= fhawrd.mftaav(514);
                switch (state)
                {
                    case 84:
                        // This case precedes hashing in the switch. If reached with the hash still
                        // zero, it tests "0" plus the suffix.
                        if ((hash.ToString() + fhawrc.mftaas(43)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawmb.mprlrq(seed, licenseKey, product);
                            return;
                        }
                        state = 1;
                        break;
                    case 85:
                        state = fhawrd.mftaav(6);
                        break;
                    case 86:
                        // Stores the hash code of the remainder formatted by a table string.
                        hash = remainder.ToString(fhawrc.mftaas(18)).GetHashCode();
                        state = 2;
                        break;
                    case 87:
                        return;
                    default:
                        state = fhawrd.mftaav(0);
                        break;
                }
            }
        }
    }
}
