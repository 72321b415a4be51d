/*
 * Handles the seed from fhawgj in another void-chain stage and, unless it returns, calls
 * fhawgl.vftore. The seed is reduced modulo a table value. An XOR-stepped state loop then picks
 * Forward, Reduce or Scramble by threshold comparisons. Forward goes straight on. The other routes
 * XOR the seed on Scramble, then run a step loop that returns, halting the chain, or breaks out
 * after a hash-length check.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgk
    {
        internal static void mvygcs(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // The modulo bounds the seed by fhawrd.mftaav(308) for both threshold tests.
            seed %= (ulong)fhawrd.mftaav(308);
            int route = -1;
            // The state begins at fhawrd.mftaav(11), and the default case resets it to the same
            // value.
            int state = fhawrd.mftaav(11);
            while (route < 0)
            {
                // Matching is on state XOR fhawrd.mftaav(505).
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case 89:
                        state = 20;
                        break;
                    case 90:
                        // Reduce depends on the remainder under fhawrd.mftaav(310) reaching
                        // fhawrd.mftaav(28). Failing moves to state 17.
                        if (seed % (ulong)fhawrd.mftaav(310) >= (ulong)fhawrd.mftaav(28)) route = Reduce;
                        else state = 17;
                        break;
                    case 91:
                        if (seed >= (ulong)fhawrd.mftaav(309)) route = Forward;
                        else state = 23;
                        break;
                    case 92:
                        route = Scramble;
                        break;
                    default:
                        state = fhawrd.mftaav(11);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(311);
                ulong reduced = seed % (ulong)fhawrd.mftaav(312);
                int step = fhawrd.mftaav(28);
                bool forward = false;
                while (!forward)
                {
                    // Each case keeps its new step through continue. Unmatched values reset to
                    // fhawrd.mftaav(28).
                    step ^= fhawrd.mftaav(1042);
                    switch (step)
                    {
                        // Exit needs the hash text plus a fixed suffix to reach a minimum length.
                        case 88: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2213)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 9; continue;
                        case 89: step = 11; continue;
                        case 90: hash = reduced.ToString(IronXL.fhawrc.mftaas(2221)).GetHashCode(); step = fhawrd.mftaav(41); continue;
                        // Returns without reaching fhawgl.vftore.
                        case 91: return;
                    }
                    step = fhawrd.mftaav(28);
                }
            }
            fhawgl.vftore(seed, key, product);
        }
    }
}
