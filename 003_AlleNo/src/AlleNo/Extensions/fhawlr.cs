/*
 * Passes a seed, a licence key and a product along a chain of static methods. This link reduces
 * the seed, then either hands all three to fhawls.qvrjqx or returns without forwarding. Two
 * XOR-keyed state loops make that choice. The first loop compares the reduced seed with thresholds
 * and may set a flag that scrambles it. The second loop hashes a formatted remainder and tests the
 * length of a string. The key and product are never read here; they are only passed on.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlr
    {
        internal static void hpptcc(ulong seed, string licenseKey, fhawpe product)
        {
            // Starts at zero. If the length test runs before the hashing case, the tested string
            // is "0" followed by the suffix.
            int hash = 0;
            // The seed is reduced first, so every later comparison and remainder works within the
            // modulus. The reduced value, not the caller's original, is what gets forwarded.
            seed %= (ulong)fhawrd.mftaav(899);
            bool scramble = false;
            int state = fhawop.cvoqcl(57);
            for (bool scanning = true; scanning; )
            {
                // Each pass XORs the state with a fixed key and dispatches on the result. The
                // literals assigned in the cases are therefore not labels themselves but inputs to
                // the next XOR.
                state ^= fhawrd.mftaav(514);
                switch (state)
                {
                    case -77:
                        if (seed % (ulong)fhawrd.mftaav(901) >= (ulong)fhawrd.mftaav(46))
                            scanning = false;
                        else
                            state = -32;
                        break;
                    case -76:
                        if (seed >= (ulong)fhawrd.mftaav(900))
                        {
                            fhawls.qvrjqx(seed, licenseKey, product);
                            return;
                        }
                        state = fhawop.cvoqcl(58);
                        break;
                    case -75:
                        state = -29;
                        break;
                    case -74:
                        scramble = true;
                        scanning = false;
                        break;
                    // Any unmatched value resets the state to its starting value, which restarts
                    // the dispatch instead of leaving the loop.
                    default:
                        state = fhawop.cvoqcl(57);
                        break;
                }
            }
            // Only the case that ends scanning with the flag set scrambles the seed. The other
            // exit, the modulus test, leaves the seed as reduced.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(902);
            ulong remainder = seed % (ulong)fhawrd.mftaav(903);
            state = fhawop.cvoqcl(54);
            while (true)
            {
                state ^= fhawrd.mftaav(1084);
                switch (state)
                {
                    case -77:
                        hash = remainder.ToString(fhawrc.mftaas(184)).GetHashCode();
                        state = -26;
                        break;
                    case -76:
                        state = fhawpw.fkqaqy(47);
                        break;
                    case -75:
                        if ((hash.ToString() + fhawrc.mftaas(186)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawls.qvrjqx(seed, licenseKey, product);
                            return;
                        }
                        state = -27;
                        break;
                    case -74:
                        return;
                    default:
                        state = fhawop.cvoqcl(54);
                        break;
                }
            }
        }
    }
}
