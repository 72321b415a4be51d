/*
 * Routes the seed from fhawgg through another void stage and then calls fhawgi.smlhcw. It applies
 * a modulo, then advances a state loop by XOR until a threshold test sets Forward, Reduce or
 * Scramble. Forward goes straight to the next stage. Otherwise, after an XOR of the seed on the
 * Scramble route, a step loop either returns, ending the chain, or breaks out through a
 * hash-length check to the same call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgh
    {
        internal static void lgggwj(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // Bounds the seed by fhawrd.mftaav(294) before any comparison.
            seed %= (ulong)fhawrd.mftaav(294);
            int route = -1;
            int state = fhawop.cvoqcl(54);
            while (route < 0)
            {
                // Labels are matched against state XOR fhawrd.mftaav(1084), not against the raw
                // state.
                state ^= fhawrd.mftaav(1084);
                switch (state)
                {
                    case -78:
                        state = -31;
                        break;
                    case -77:
                        if (seed >= (ulong)fhawrd.mftaav(295)) route = Forward;
                        else state = -25;
                        break;
                    case -76:
                        if (seed % (ulong)fhawrd.mftaav(296) >= (ulong)fhawrd.mftaav(5)) route = Reduce;
                        else state = fhawrh.mftabx(86);
                        break;
                    case -75:
                        route = Scramble;
                        break;
                    default:
                        // An unmatched XOR result resets to fhawop.cvoqcl(54), the starting value.
                        state = fhawop.cvoqcl(54);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(297);
                ulong reduced = seed % (ulong)fhawrd.mftaav(298);
                int step = fhawop.cvoqcl(58);
                bool forward = false;
                // Each matched case keeps its assigned step through continue. Anything else is
                // reset to fhawop.cvoqcl(58).
                while (!forward)
                {
                    step ^= fhawrd.mftaav(386);
                    switch (step)
                    {
                        case -86: hash = reduced.ToString(IronXL.fhawrc.mftaas(2415)).GetHashCode(); step = -29; continue;
                        case -85: step = -28; continue;
                        // On failure the next step comes from fhawop.cvoqcl(57). On success the
                        // loop exits toward fhawgi.smlhcw.
                        case -84: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2409)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = fhawop.cvoqcl(57); continue;
                        // Early return ends this stage and every later one in the chain.
                        case -83: return;
                    }
                    step = fhawop.cvoqcl(58);
                }
            }
            fhawgi.smlhcw(seed, key, product);
        }
    }
}
