/*
 * Takes the seed from fhawgk through a further stage of the void chain and then calls
 * fhawgm.qkhgni. The seed is reduced by a table divisor. A loop then advances an XOR-masked state
 * until a threshold test sets Forward, Reduce or Scramble. Forward passes on at once. The other
 * routes, after an optional XOR of the seed, run a step loop whose return ends the chain and whose
 * length check otherwise releases control to the call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgl
    {
        internal static void vftore(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // Keeps the seed below fhawrd.mftaav(313) for the comparisons that follow.
            seed %= (ulong)fhawrd.mftaav(313);
            int route = -1;
            int state = fhawrd.mftaav(127);
            while (route < 0)
            {
                // Labels match state XOR fhawrd.mftaav(51), so literal assignments like 30 or 25
                // are inputs to that XOR.
                state ^= fhawrd.mftaav(51);
                switch (state)
                {
                    case 75:
                        state = 30;
                        break;
                    case 76:
                        if (seed % (ulong)fhawrd.mftaav(57) >= (ulong)fhawrd.mftaav(7)) route = Reduce;
                        else state = fhawrd.mftaav(498);
                        break;
                    case 77:
                        if (seed >= (ulong)fhawrd.mftaav(314)) route = Forward;
                        else state = 25;
                        break;
                    case 78:
                        route = Scramble;
                        break;
                    default:
                        // Unmatched results reset to fhawrd.mftaav(127), the initial state.
                        state = fhawrd.mftaav(127);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(315);
                // reduced feeds only the hash. The seed itself is what moves on.
                ulong reduced = seed % (ulong)fhawrd.mftaav(316);
                int step = fhawds.jbcdob(14);
                bool forward = false;
                while (!forward)
                {
                    // Handled steps continue past the reset. Unmatched ones restart at
                    // fhawds.jbcdob(14).
                    step ^= fhawrd.mftaav(1026);
                    switch (step)
                    {
                        // Passing this length check is what lets the method reach fhawgm.qkhgni on
                        // this route.
                        case -79: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2193)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = -8; continue;
                        case -78: step = -2; continue;
                        case -77: hash = reduced.ToString(IronXL.fhawrc.mftaas(2207)).GetHashCode(); step = fhawds.jbcdob(28); continue;
                        // Returning here skips fhawgm.qkhgni and every later stage.
                        case -76: return;
                    }
                    step = fhawds.jbcdob(14);
                }
            }
            fhawgm.qkhgni(seed, key, product);
        }
    }
}
