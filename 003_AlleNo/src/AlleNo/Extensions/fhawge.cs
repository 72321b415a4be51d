/*
 * Runs the seed from fhawgd through one more routing stage of the void chain before calling
 * fhawgf.rxehrw. A modulo first reduces the seed. A state loop, XORed with a fixed mask every
 * pass, then tests it against two thresholds to pick Forward, Reduce or Scramble. Forward goes
 * directly to the next call. The other routes, after an optional XOR of the seed on Scramble, use
 * a step loop that either returns, ending the chain, or exits once a length check passes.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawge
    {
        internal static void soalcb(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // Keeps the seed below fhawrd.mftaav(279) for the comparisons that follow.
            seed %= (ulong)fhawrd.mftaav(279);
            int route = -1;
            int state = fhawop.cvoqcl(44);
            while (route < 0)
            {
                // Cases match the XOR of state with fhawrd.mftaav(51). The literal assignments
                // such as -25 are inputs to that XOR.
                state ^= fhawrd.mftaav(51);
                switch (state)
                {
                    case -80:
                        if (seed % (ulong)fhawrd.mftaav(281) >= (ulong)fhawrd.mftaav(12)) route = Reduce;
                        else state = -26;
                        break;
                    case -79:
                        // Forward is taken for seeds at or above fhawrd.mftaav(280), which
                        // bypasses the step loop.
                        if (seed >= (ulong)fhawrd.mftaav(280)) route = Forward;
                        else state = -27;
                        break;
                    case -78:
                        state = -25;
                        break;
                    case -77:
                        route = Scramble;
                        break;
                    default:
                        // An unrecognised result returns the state to fhawop.cvoqcl(44), the value
                        // it started from.
                        state = fhawop.cvoqcl(44);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(282);
                // reduced feeds only the hash. The call at the end keeps using seed.
                ulong reduced = seed % (ulong)fhawrd.mftaav(283);
                int step = fhawrd.mftaav(7);
                bool forward = false;
                while (!forward)
                {
                    step ^= fhawrd.mftaav(1084);
                    switch (step)
                    {
                        // The length test sets forward, which is the only way out of this loop
                        // other than the return in case 89.
                        case 86: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2321)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 10; continue;
                        case 87: hash = reduced.ToString(IronXL.fhawrc.mftaas(2334)).GetHashCode(); step = fhawrd.mftaav(8); continue;
                        case 88: step = 11; continue;
                        // Ends the whole remaining chain here, and fhawgf.rxehrw is never called.
                        case 89: return;
                    }
                    step = fhawrd.mftaav(7);
                }
            }
            // Passes on the modulo result, XORed if Scramble was chosen.
            fhawgf.rxehrw(seed, key, product);
        }
    }
}
