/*
 * Applies one more seed-routing step in the bool chain and, unless it returns early, calls
 * fhawga.mksplj. The seed is reduced modulo a table value. A looping state machine, advanced by
 * XOR with a fixed mask, then picks Forward, Reduce or Scramble by threshold comparisons.
 * Non-Forward routes run a step loop after an optional XOR of the seed. That loop either returns,
 * ending the chain with the truth of a table value, or breaks out to the final call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawfz
    {
        internal static bool kjwtqk(ulong seed, string key, fhawpe product, out string message)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            // Set before any branch so every path, including the early return, leaves a defined
            // value.
            message = null;
            int hash = 0;
            // The remainder is strictly less than fhawrd.mftaav(264) when that value is nonzero.
            seed %= (ulong)fhawrd.mftaav(264);
            int route = -1;
            int state = fhawrd.mftaav(127);
            while (route < 0)
            {
                // Each pass XORs the state with fhawrd.mftaav(505) before matching, so assigned
                // states such as 25 or 27 are pre-images of the labels.
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case 83:
                        if (seed % (ulong)fhawrd.mftaav(266) >= (ulong)fhawrd.mftaav(14)) route = Reduce;
                        else state = 27;
                        break;
                    case 84:
                        state = 25;
                        break;
                    case 85:
                        if (seed >= (ulong)fhawrd.mftaav(265)) route = Forward;
                        else state = fhawrd.mftaav(486);
                        break;
                    case 86:
                        route = Scramble;
                        break;
                    default:
                        // Unmatched results restart from fhawrd.mftaav(127), the loop's initial
                        // state.
                        state = fhawrd.mftaav(127);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(267);
                // reduced is consumed only by the hash computation. The forwarded seed is
                // unaffected by it.
                ulong reduced = seed % (ulong)fhawrd.mftaav(268);
                int step = fhawrd.mftaav(46);
                bool forward = false;
                while (!forward)
                {
                    // As in the first loop, dispatch is on the XOR result. Matched cases skip the
                    // reset through continue.
                    step ^= fhawrd.mftaav(1084);
                    switch (step)
                    {
                        case 87: step = 4; continue;
                        case 88: message = string.Format(IronXL.fhawrc.mftaas(2457), seed); step = 8; continue;
                        // Length check on the hash text plus a fixed suffix. Reaching the
                        // threshold is what lets control fall through to fhawga.mksplj.
                        case 89: if (Enumerable.Count(string.Concat(hash.ToString(), IronXL.fhawrc.mftaas(2440)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 11; continue;
                        case 90: hash = reduced.ToString(IronXL.fhawrc.mftaas(2545)).GetHashCode(); step = fhawrd.mftaav(41); continue;
                        case 91: message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1)); step = 15; continue;
                        // Returns fhawrd.mftaav(0) != 0 directly and stops the chain at this
                        // stage.
                        case 92: return fhawrd.mftaav(0) != 0;
                    }
                    step = fhawrd.mftaav(46);
                }
            }
            // Hands the possibly scrambled seed, the key and the product to the next stage, which
            // sets the final result.
            return fhawga.mksplj(seed, key, product, out message);
        }
    }
}
