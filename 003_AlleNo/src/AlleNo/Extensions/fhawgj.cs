/*
 * Passes the seed from fhawgi through one more void-chain stage and then calls fhawgk.mvygcs. The
 * seed is cut down modulo a table value. A state loop, advanced by XOR each pass, then compares it
 * with thresholds to pick Forward, Reduce or Scramble. Forward skips ahead. Reduce, and Scramble
 * after XORing the seed, run a step loop that either returns, ending the chain, or leaves once a
 * hash-length check succeeds.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgj
    {
        internal static void odljon(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // Keeps the seed below fhawrd.mftaav(303) for the tests in the loop.
            seed %= (ulong)fhawrd.mftaav(303);
            int route = -1;
            int state = fhawds.jbcdob(19);
            while (route < 0)
            {
                // Labels correspond to state XOR fhawrd.mftaav(51). Assigned values such as -6 or
                // -28 are inputs to that XOR.
                state ^= fhawrd.mftaav(51);
                switch (state)
                {
                    case -82:
                        if (seed >= (ulong)fhawrd.mftaav(304)) route = Forward;
                        else state = -6;
                        break;
                    case -81:
                        if (seed % (ulong)fhawrd.mftaav(305) >= (ulong)fhawrd.mftaav(8)) route = Reduce;
                        else state = -28;
                        break;
                    case -80:
                        // This state's successor comes from fhawop.cvoqcl(58) and not from a
                        // literal.
                        state = fhawop.cvoqcl(58);
                        break;
                    case -79:
                        route = Scramble;
                        break;
                    default:
                        state = fhawds.jbcdob(19);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(306);
                // Only the hash below uses reduced.
                ulong reduced = seed % (ulong)fhawrd.mftaav(307);
                int step = fhawpw.fkqaqy(24);
                bool forward = false;
                while (!forward)
                {
                    // Matched steps skip the reset through continue. Unmatched ones restart at
                    // fhawpw.fkqaqy(24).
                    step ^= fhawrd.mftaav(959);
                    switch (step)
                    {
                        // Reaching the length threshold sets forward and leads to fhawgk.mvygcs.
                        case -89: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2379)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = -5; continue;
                        case -88: hash = reduced.ToString(IronXL.fhawrc.mftaas(2224)).GetHashCode(); step = -10; continue;
                        case -87: step = -8; continue;
                        // A bare return that ends this and all later stages.
                        case -86: return;
                    }
                    step = fhawpw.fkqaqy(24);
                }
            }
            fhawgk.mvygcs(seed, key, product);
        }
    }
}
