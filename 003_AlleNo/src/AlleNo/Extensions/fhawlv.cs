/*
 * Forms the chain link from fhawlu to fhawlw.oqgnch. Its input seed is reduced by a table modulus,
 * and a first keyed loop tests it. Reaching a threshold forwards immediately. A modulus test or a
 * scramble flag ends the loop, and the flag XORs the seed. A second loop then takes a remainder,
 * hashes its formatted text, and applies a length check that either forwards or falls through to a
 * case that returns. Both loops use positive case labels here.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlv
    {
        internal static void bviswr(ulong seed, string licenseKey, fhawpe product)
        {
            // Begins at zero. The length-check case is listed first here, so reaching it early
            // tests "0" plus the suffix.
            int hash = 0;
            seed %= (ulong)fhawrd.mftaav(916);
            bool scramble = false;
            // The start state and its reset value in the default branch come from the same table
            // entry, so a reset always restarts at the same point.
            int state = fhawrd.mftaav(486);
            for (bool scanning = true; scanning; )
            {
                // Applies the XOR key at the top of each pass. Values set inside cases, such as 29
                // or 31, become labels only after this step.
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case 79:
                        if (seed % (ulong)fhawrd.mftaav(918) >= (ulong)fhawrd.mftaav(6))
                            scanning = false;
                        else
                            state = 29;
                        break;
                    case 80:
                        state = 31;
                        break;
                    case 81:
                        // Forwards the reduced seed to the next link as soon as it reaches the
                        // table threshold, skipping the scramble and hash phase entirely.
                        if (seed >= (ulong)fhawrd.mftaav(917))
                        {
                            fhawlw.oqgnch(seed, licenseKey, product);
                            return;
                        }
                        state = fhawrd.mftaav(0);
                        break;
                    case 82:
                        scramble = true;
                        scanning = false;
                        break;
                    // Any value no case matches sends the state back to its start.
                    default:
                        state = fhawrd.mftaav(486);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(919);
            // Taken after the optional XOR, so the remainder reflects whichever exit the first
            // loop used.
            ulong remainder = seed % (ulong)fhawrd.mftaav(920);
            state = fhawrd.mftaav(498);
            while (true)
            {
                state ^= fhawrd.mftaav(494);
                switch (state)
                {
                    case 75:
                        // Forwards when the hash text with the suffix reaches the minimum length.
                        // Otherwise it assigns a table value as the next state.
                        if ((hash.ToString() + fhawrc.mftaas(226)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlw.oqgnch(seed, licenseKey, product);
                            return;
                        }
                        state = fhawrd.mftaav(1033);
                        break;
                    case 76:
                        // Formats the remainder with a table format string and keeps only that
                        // string's hash code.
                        hash = remainder.ToString(fhawrc.mftaas(208)).GetHashCode();
                        state = 28;
                        break;
                    case 77:
                        state = 26;
                        break;
                    case 78:
                        return;
                    default:
                        state = fhawrd.mftaav(498);
                        break;
                }
            }
        }
    }
}
