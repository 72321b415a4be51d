/*
 * Moves the seed from fhawgh through another routing stage of the void chain before calling
 * fhawgj.odljon. The seed is reduced by a table value. An XOR-masked state loop then selects
 * Forward, Reduce or Scramble. Forward proceeds directly. The other routes run a step loop after
 * an optional XOR of the seed. That loop returns, cutting off all later stages, or exits once the
 * hash string is long enough.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgi
    {
        internal static void smlhcw(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // After reduction the seed is below fhawrd.mftaav(299), the range the Forward test
            // works within.
            seed %= (ulong)fhawrd.mftaav(299);
            int route = -1;
            int state = fhawop.cvoqcl(58);
            while (route < 0)
            {
                // Each pass XORs the state with fhawrd.mftaav(1010) before matching.
                state ^= fhawrd.mftaav(1010);
                switch (state)
                {
                    case -76:
                        state = fhawop.cvoqcl(44);
                        break;
                    case -75:
                        if (seed >= (ulong)fhawrd.mftaav(300)) route = Forward;
                        else state = -26;
                        break;
                    case -74:
                        // Reduce needs the remainder under fhawrd.mftaav(57) to reach
                        // fhawrd.mftaav(28).
                        if (seed % (ulong)fhawrd.mftaav(57) >= (ulong)fhawrd.mftaav(28)) route = Reduce;
                        else state = -25;
                        break;
                    case -73:
                        route = Scramble;
                        break;
                    default:
                        // Unknown results return the state to fhawop.cvoqcl(58).
                        state = fhawop.cvoqcl(58);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(301);
                // Only the hash depends on reduced. The forwarded seed does not.
                ulong reduced = seed % (ulong)fhawrd.mftaav(302);
                int step = fhawds.jbcdob(28);
                bool forward = false;
                while (!forward)
                {
                    // The step loop uses its own mask, fhawrd.mftaav(1026). Unmatched values reset
                    // to fhawds.jbcdob(28).
                    step ^= fhawrd.mftaav(1026);
                    switch (step)
                    {
                        case -81: step = -29; continue;
                        // When the length test fails, the next step is computed by
                        // fhawpw.fkqaqy(45).
                        case -80: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2393)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = fhawpw.fkqaqy(45); continue;
                        case -79: hash = reduced.ToString(IronXL.fhawrc.mftaas(2374)).GetHashCode(); step = -4; continue;
                        // Stops here without calling fhawgj.odljon or anything after it.
                        case -78: return;
                    }
                    step = fhawds.jbcdob(28);
                }
            }
            fhawgj.odljon(seed, key, product);
        }
    }
}
