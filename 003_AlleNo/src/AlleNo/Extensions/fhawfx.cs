/*
 * Runs the same seed, key and product through the next link of the bool chain, then hands off to
 * fhawfy.ykmhrp's successor, fhawfy.ifjmrn. The seed is first cut down modulo a table value. A
 * loop driven by XORed state values then chooses Forward, Reduce or Scramble. Forward goes
 * straight to the next stage. The other two routes, with Scramble XORing the seed first, enter a
 * step loop that can end the whole chain with an early return or release control to the same final
 * call.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawfx
    {
        internal static bool ykmhrp(ulong seed, string key, fhawpe product, out string message)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            // Cleared on entry, so a stale message from an earlier call never leaks through the
            // out parameter.
            message = null;
            int hash = 0;
            // The modulo keeps the seed below fhawrd.mftaav(255) for both threshold tests in the
            // loop below.
            seed %= (ulong)fhawrd.mftaav(255);
            int route = -1;
            int state = fhawrd.mftaav(0);
            while (route < 0)
            {
                // Dispatch happens on the XOR of the current state with a fixed mask, not on the
                // state itself.
                state ^= fhawrd.mftaav(514);
                switch (state)
                {
                    case 86:
                        if (seed >= (ulong)fhawrd.mftaav(256)) route = Forward;
                        else state = 14;
                        break;
                    case 87:
                        state = fhawrd.mftaav(1);
                        break;
                    case 88:
                        // Reduce is picked only when the seed's remainder under a second divisor
                        // reaches a lower bound. Otherwise the state moves on toward the Scramble
                        // case.
                        if (seed % (ulong)fhawrd.mftaav(257) >= (ulong)fhawrd.mftaav(12)) route = Reduce;
                        else state = 15;
                        break;
                    case 89:
                        route = Scramble;
                        break;
                    default:
                        // Any result outside the four cases restarts from the initial value
                        // fhawrd.mftaav(0).
                        state = fhawrd.mftaav(0);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(258);
                ulong reduced = seed % (ulong)fhawrd.mftaav(8);
                int step = fhawds.jbcdob(28);
                bool forward = false;
                // A handled case uses continue to bypass the reset line. Falling out of the switch
                // resets step to fhawds.jbcdob(28).
                while (!forward)
                {
                    step ^= fhawrd.mftaav(47);
                    switch (step)
                    {
                        // Setting forward is the only normal exit from this loop. It depends on
                        // the combined string's length, not its content.
                        case -78: if (Enumerable.Count(string.Concat(hash.ToString(), IronXL.fhawrc.mftaas(2641)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = fhawpw.fkqaqy(46); continue;
                        case -77: message = string.Format(IronXL.fhawrc.mftaas(2648), seed); step = -2; continue;
                        case -76: step = -1; continue;
                        case -75: message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1)); step = -4; continue;
                        case -74: hash = reduced.ToString(IronXL.fhawrc.mftaas(2635)).GetHashCode(); step = -7; continue;
                        // An early return here stops the chain, and the result is whatever
                        // fhawrd.mftaav(0) != 0 gives.
                        case -73: return fhawrd.mftaav(0) != 0;
                    }
                    step = fhawds.jbcdob(28);
                }
            }
            // Reached through Forward or after the step loop sets forward. Either way the next
            // stage decides the result and the message.
            return fhawfy.ifjmrn(seed, key, product, out message);
        }
    }
}
