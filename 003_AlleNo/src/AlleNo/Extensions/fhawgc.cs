/*
 * First stage of a void chain that receives the seed from fhawgb and ends by calling
 * fhawgd.fxsqgi. The seed is reduced modulo a table value. A state loop whose value is XORed each
 * pass then chooses Forward, Reduce or Scramble by comparing the seed with thresholds. Forward
 * continues at once. Otherwise a step loop runs, with the seed XORed first on Scramble. It can
 * return, which silently ends every remaining stage, or break out and make the same call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgc
    {
        internal static void hmvrok(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // After this modulo the seed stays below fhawrd.mftaav(270) for the threshold checks,
            // unless Scramble XORs it later.
            seed %= (ulong)fhawrd.mftaav(270);
            int route = -1;
            int state = fhawrd.mftaav(1);
            while (route < 0)
            {
                // Matching happens on state XOR fhawrd.mftaav(386). The values the cases assign
                // are chosen so the next XOR lands on another label.
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case 78:
                        if (seed >= (ulong)fhawrd.mftaav(271)) route = Forward;
                        else state = fhawrd.mftaav(655);
                        break;
                    case 79:
                        state = 0;
                        break;
                    case 80:
                        // Reduce is chosen when the remainder under fhawrd.mftaav(119) reaches the
                        // lower bound. Otherwise the state moves on toward Scramble.
                        if (seed % (ulong)fhawrd.mftaav(119) >= (ulong)fhawrd.mftaav(8)) route = Reduce;
                        else state = 30;
                        break;
                    case 81:
                        route = Scramble;
                        break;
                    default:
                        state = fhawrd.mftaav(1);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(272);
                // Only the hash uses reduced. The next stage gets seed.
                ulong reduced = seed % (ulong)fhawrd.mftaav(273);
                int step = fhawrd.mftaav(46);
                bool forward = false;
                // continue in each case keeps the step just assigned. Only unmatched values hit
                // the reset to fhawrd.mftaav(46).
                while (!forward)
                {
                    step ^= fhawrd.mftaav(36);
                    switch (step)
                    {
                        case 83: hash = reduced.ToString(IronXL.fhawrc.mftaas(2357)).GetHashCode(); step = 14; continue;
                        // The loop ends when the hash text plus a fixed string is long enough,
                        // which leads to the call below.
                        case 84: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2359)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 12; continue;
                        case 85: step = fhawrd.mftaav(54); continue;
                        // A bare return here skips fhawgd.fxsqgi and every stage after it.
                        case 86: return;
                    }
                    step = fhawrd.mftaav(46);
                }
            }
            fhawgd.fxsqgi(seed, key, product);
        }
    }
}
