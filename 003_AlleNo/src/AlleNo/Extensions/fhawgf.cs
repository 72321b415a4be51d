/*
 * A stage of the void chain that takes the seed from fhawge and, unless it returns early, calls
 * fhawgg.vrqsug. The seed is reduced modulo a table value. A state loop then steps through
 * XOR-masked states to pick Forward, Reduce or Scramble by threshold checks. Forward moves on at
 * once. Reduce and Scramble enter a step loop, with Scramble XORing the seed first. That loop
 * returns, ending all later stages, or breaks out once a hash-length check passes.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgf
    {
        internal static void rxehrw(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // After this the seed is bounded by fhawrd.mftaav(284), which both threshold tests
            // rely on.
            seed %= (ulong)fhawrd.mftaav(284);
            int route = -1;
            // The state begins at fhawpw.fkqaqy(46), and the default case resets it to the same
            // value.
            int state = fhawpw.fkqaqy(46);
            while (route < 0)
            {
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case -76:
                        state = fhawpw.fkqaqy(24);
                        break;
                    case -75:
                        if (seed >= (ulong)fhawrd.mftaav(285)) route = Forward;
                        else state = -5;
                        break;
                    case -74:
                        // Reduce requires the remainder under fhawrd.mftaav(286) to reach
                        // fhawrd.mftaav(14). Otherwise the state becomes -6.
                        if (seed % (ulong)fhawrd.mftaav(286) >= (ulong)fhawrd.mftaav(14)) route = Reduce;
                        else state = -6;
                        break;
                    case -73:
                        route = Scramble;
                        break;
                    default:
                        state = fhawpw.fkqaqy(46);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(287);
                ulong reduced = seed % (ulong)fhawrd.mftaav(288);
                int step = fhawrd.mftaav(498);
                bool forward = false;
                // Matched steps continue past the reset line. Unmatched steps return to
                // fhawrd.mftaav(498).
                while (!forward)
                {
                    step ^= fhawrd.mftaav(577);
                    switch (step)
                    {
                        case 83: step = 29; continue;
                        // Releasing the loop depends only on the length of the hash string joined
                        // with a fixed suffix.
                        case 84: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2307)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 24; continue;
                        case 85: hash = reduced.ToString(IronXL.fhawrc.mftaas(2312)).GetHashCode(); step = fhawrd.mftaav(66); continue;
                        // A bare return that leaves fhawgg.vrqsug and every later stage uncalled.
                        case 86: return;
                    }
                    step = fhawrd.mftaav(498);
                }
            }
            fhawgg.vrqsug(seed, key, product);
        }
    }
}
