/*
 * Forms the link from fhawlv to fhawlx.xndbgt. The seed is reduced, then checked in a keyed state
 * loop. A seed at or above the threshold is passed on at once. Otherwise the loop exits through a
 * modulus test or through the case that flags a scramble. The second loop hashes the formatted
 * remainder and forwards or returns depending on the length of the hash text. No value comes back
 * to the caller.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlw
    {
        internal static void oqgnch(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // Narrows the seed with this link's own modulus, which sets the range that the
            // threshold comparison and later remainder work within.
            seed %= (ulong)fhawrd.mftaav(921);
            bool scramble = false;
            int state = fhawop.cvoqcl(58);
            for (bool scanning = true; scanning; )
            {
                // A table key is XORed into the state on each pass, and the resulting value
                // selects the branch.
                state ^= fhawrd.mftaav(1042);
                switch (state)
                {
                    case -74:
                        state = -28;
                        break;
                    case -73:
                        // Reaching the threshold hands the reduced seed, the licence key and the
                        // product to the next link and ends this call.
                        if (seed >= (ulong)fhawrd.mftaav(922))
                        {
                            fhawlx.xndbgt(seed, licenseKey, product);
                            return;
                        }
                        state = -22;
                        break;
                    case -72:
                        if (seed % (ulong)fhawrd.mftaav(923) >= (ulong)fhawrd.mftaav(20))
                            scanning = false;
                        else
                            state = -21;
                        break;
                    case -71:
                        scramble = true;
                        scanning = false;
                        break;
                    // Resets unknown states to the starting value so the loop keeps dispatching.
                    default:
                        state = fhawop.cvoqcl(58);
                        break;
                }
            }
            // Only the scramble exit alters the seed with the XOR constant before the second
            // phase.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(924);
            ulong remainder = seed % (ulong)fhawrd.mftaav(539);
            state = fhawpw.fkqaqy(46);
            while (true)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case -74:
                        state = -7;
                        break;
                    case -73:
                        // Stores the hash code of the remainder's formatted text. The next state
                        // comes from a helper table.
                        hash = remainder.ToString(fhawrc.mftaas(219)).GetHashCode();
                        state = fhawpw.fkqaqy(50);
                        break;
                    case -72:
                        // The character count includes a minus sign for negative hashes plus the
                        // suffix length, and forwarding happens only at or above the bound.
                        if ((hash.ToString() + fhawrc.mftaas(199)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlx.xndbgt(seed, licenseKey, product);
                            return;
                        }
                        state = -10;
                        break;
                    case -71:
                        return;
                    default:
                        state = fhawpw.fkqaqy(46);
                        break;
                }
            }
        }
    }
}
