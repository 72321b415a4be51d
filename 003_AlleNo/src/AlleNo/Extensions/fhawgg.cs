/*
 * Handles the seed from fhawgf in one more routing step of the void chain, then calls
 * fhawgh.lgggwj. The seed is brought under a table divisor. An XOR-driven state loop then picks
 * Forward, Reduce or Scramble by comparing it with thresholds. Forward skips to the call. The
 * other routes XOR the seed on Scramble and then run a step loop. That loop can end the chain by
 * returning, or leave once the hash-length condition holds.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawgg
    {
        internal static void vrqsug(ulong seed, string key, fhawpe product)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            int hash = 0;
            // The modulo result must stay below fhawrd.mftaav(289) for the thresholds that follow.
            seed %= (ulong)fhawrd.mftaav(289);
            int route = -1;
            int state = fhawop.cvoqcl(57);
            while (route < 0)
            {
                // The state is XORed with fhawrd.mftaav(1026) each pass, so literal targets like
                // -32 or -29 act as inputs to the next match.
                state ^= fhawrd.mftaav(1026);
                switch (state)
                {
                    case -84:
                        state = -32;
                        break;
                    case -83:
                        if (seed % (ulong)fhawrd.mftaav(291) >= (ulong)fhawrd.mftaav(41)) route = Reduce;
                        else state = -29;
                        break;
                    case -82:
                        if (seed >= (ulong)fhawrd.mftaav(290)) route = Forward;
                        else state = fhawde.egubfd(17);
                        break;
                    case -81:
                        route = Scramble;
                        break;
                    default:
                        // Any result without a case sends the loop back to fhawop.cvoqcl(57).
                        state = fhawop.cvoqcl(57);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(292);
                // reduced is used only to build the hash string.
                ulong reduced = seed % (ulong)fhawrd.mftaav(293);
                int step = fhawrd.mftaav(655);
                bool forward = false;
                while (!forward)
                {
                    // Step values dispatch after XOR with fhawrd.mftaav(1010). Each handled case
                    // bypasses the reset with continue.
                    step ^= fhawrd.mftaav(1010);
                    switch (step)
                    {
                        case 79: hash = reduced.ToString(IronXL.fhawrc.mftaas(2429)).GetHashCode(); step = 1; continue;
                        case 80: step = 0; continue;
                        // Setting forward here is what allows the call to fhawgh.lgggwj to run on
                        // this route.
                        case 81: if (Enumerable.Count((hash.ToString() + IronXL.fhawrc.mftaas(2431)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 2; continue;
                        // Returning here stops the chain before fhawgh.lgggwj.
                        case 82: return;
                    }
                    step = fhawrd.mftaav(655);
                }
            }
            fhawgh.lgggwj(seed, key, product);
        }
    }
}
