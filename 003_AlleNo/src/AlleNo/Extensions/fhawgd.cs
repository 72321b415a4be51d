/*
 * Another link in the void chain, taking the seed from fhawgc and passing it to fhawge.soalcb. The
 * seed is cut down by a table divisor. A loop then advances an XOR-masked state until a case sets
 * the route. Forward skips straight to the hand-off. Reduce, and Scramble after XORing the seed,
 * enter a step loop whose return ends the whole chain, and whose length check otherwise releases
 * control to the hand-off.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgd
    {
        internal static void fxsqgi(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // The modulo bounds the seed by fhawrd.mftaav(274) before either threshold is tested.
            seed %= (ulong)fhawrd.mftaav(274);
            int route = -1;
            // The initial state, also the default case's reset target, comes from
            // fhawrd.mftaav(1061).
            int state = fhawrd.mftaav(1061);
            while (route < 0)
            {
                state ^= fhawrd.mftaav(544);
                switch (state)
                {
                    case 84:
                        state = 30;
                        break;
                    case 85:
                        // Reduce depends on the seed's remainder under fhawrd.mftaav(276) reaching
                        // fhawrd.mftaav(41). Failing moves to state 29.
                        if (seed % (ulong)fhawrd.mftaav(276) >= (ulong)fhawrd.mftaav(41)) route = Reduce;
                        else state = 29;
                        break;
                    case 86:
                        if (seed >= (ulong)fhawrd.mftaav(275)) route = Forward;
                        else state = 31;
                        break;
                    case 87:
                        route = Scramble;
                        break;
                    default:
                        state = fhawrd.mftaav(1061);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(277);
                ulong reduced = seed % (ulong)fhawrd.mftaav(278);
                int step = fhawds.jbcdob(40);
                bool forward = false;
                // The step loop starts from fhawds.jbcdob(40). Any unmatched XOR result puts it
                // back there.
                while (!forward)
                {
                    step ^= fhawrd.mftaav(1042);
                    switch (step)
                    {
                        // Exit requires the character count of the hash text plus a suffix to meet
                        // fhawrd.mftaav(6).
                        case -90: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2343)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = -5; continue;
                        case -89: step = -11; continue;
                        case -88: hash = reduced.ToString(IronXL.fhawrc.mftaas(2348)).GetHashCode(); step = -12; continue;
                        // Returns without calling fhawge.soalcb, so no later stage runs.
                        case -87: return;
                    }
                    step = fhawds.jbcdob(40);
                }
            }
            fhawge.soalcb(seed, key, product);
        }
    }
}
