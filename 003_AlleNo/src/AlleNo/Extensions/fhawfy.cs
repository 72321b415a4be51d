/*
 * Continues the bool chain with the seed, key and product and ends by calling fhawfz.kjwtqk. The
 * seed is reduced by a table divisor. A state loop then compares it against two thresholds to
 * choose Forward, Reduce or Scramble. Forward passes the seed along at once. The other routes,
 * with Scramble XORing the seed first, run a step loop that either returns early, ending the
 * chain, or breaks out and reaches the same final call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawfy
    {
        internal static bool ifjmrn(ulong seed, string key, fhawpe product, out string message)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            // Ensures the out parameter starts as null on every call before any route is chosen.
            message = null;
            int hash = 0;
            // Bounds the seed by fhawrd.mftaav(259), so the comparison in case -88 works on a
            // reduced value.
            seed %= (ulong)fhawrd.mftaav(259);
            int route = -1;
            // The starting state comes from fhawrh.mftabx, and the default case returns to it
            // whenever the XOR result matches no label.
            int state = fhawrh.mftabx(86);
            while (route < 0)
            {
                state ^= fhawrd.mftaav(577);
                switch (state)
                {
                    case -90:
                        // The Reduce test looks at the seed's remainder under a second divisor
                        // against a minimum. Failing it sets a new state and does not pick a
                        // route.
                        if (seed % (ulong)fhawrd.mftaav(261) >= (ulong)fhawrd.mftaav(46)) route = Reduce;
                        else state = -25;
                        break;
                    case -89:
                        state = fhawop.cvoqcl(56);
                        break;
                    case -88:
                        // Seeds at or above this threshold take Forward and skip the step loop.
                        if (seed >= (ulong)fhawrd.mftaav(260)) route = Forward;
                        else state = -24;
                        break;
                    case -87:
                        route = Scramble;
                        break;
                    default:
                        state = fhawrh.mftabx(86);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(262);
                ulong reduced = seed % (ulong)fhawrd.mftaav(263);
                int step = fhawrd.mftaav(46);
                bool forward = false;
                // Matched cases end in continue so the step they set survives. Unmatched values
                // fall to the reset below the switch.
                while (!forward)
                {
                    step ^= fhawrd.mftaav(959);
                    switch (step)
                    {
                        // The exit test counts characters in the hash text joined to a fixed
                        // string and sets forward once the count is large enough.
                        case 86: if (Enumerable.Count(string.Concat(hash.ToString(), IronXL.fhawrc.mftaas(2495)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 11; continue;
                        case 87: message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1)); step = 10; continue;
                        case 88: hash = reduced.ToString(IronXL.fhawrc.mftaas(2469)).GetHashCode(); step = 7; continue;
                        case 89: step = fhawrd.mftaav(28); continue;
                        case 90: message = string.Format(IronXL.fhawrc.mftaas(2471), seed); step = 6; continue;
                        // Early exit: returns fhawrd.mftaav(0) != 0 and never calls fhawfz.kjwtqk.
                        case 91: return fhawrd.mftaav(0) != 0;
                    }
                    step = fhawrd.mftaav(46);
                }
            }
            // The seed passed on is the modulo result, XORed when the route was Scramble, never
            // the separate reduced value.
            return fhawfz.kjwtqk(seed, key, product, out message);
        }
    }
}
