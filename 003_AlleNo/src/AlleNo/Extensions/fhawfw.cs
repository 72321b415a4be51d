/*
 * Passes a numeric seed, a key string and an fhawpe value through one stage of a chain of bool
 * checks, ending with a hand-off to fhawfx.ykmhrp. The seed is reduced modulo a value from
 * fhawrd.mftaav. A first state loop then picks one of three routes by comparing the seed with
 * further table values. Forward hands the seed on unchanged. Scramble and Reduce run a second
 * state loop that either returns early or breaks out to the same hand-off, and Scramble XORs the
 * seed first.
 */
using System;
using System.Linq;
using IronXL.FetchAndUpdateBook;
namespace AlleNo.Extensions
{
    static class fhawfw
    {
        internal static bool usxvfd(ulong seed, string key, fhawpe product, out string message)
        {
            const int Scramble = 0, Reduce = 1, Forward = 2;
            // A caller sees null here unless the early-return path or a later stage assigns the
            // message.
            message = null;
            int hash = 0;
            // After this step the seed is below the divisor for every comparison that follows. A
            // zero divisor would throw DivideByZeroException.
            seed %= (ulong)fhawrd.mftaav(250);
            int route = -1;
            int state = fhawds.jbcdob(19);
            // route stays -1 until a case assigns Scramble, Reduce or Forward, so the loop keeps
            // stepping through states until one of those branches decides.
            while (route < 0)
            {
                // The state is XORed before each dispatch, so the case labels match the XOR result
                // and not the stored value. For example, a stored 3 under a mask of 85 dispatches
                // as 86.
                state ^= fhawrd.mftaav(1042);
                switch (state)
                {
                    case -87:
                        if (seed >= (ulong)fhawrd.mftaav(251)) route = Forward;
                        else state = -8;
                        break;
                    case -86:
                        if (seed % (ulong)fhawrd.mftaav(252) >= (ulong)fhawrd.mftaav(20)) route = Reduce;
                        else state = -2;
                        break;
                    case -85:
                        state = -7;
                        break;
                    case -84:
                        route = Scramble;
                        break;
                    default:
                        // An unmatched XOR result resets the state to the value the loop started
                        // from.
                        state = fhawds.jbcdob(19);
                        break;
                }
            }
            if (route != Forward)
            {
                if (route == Scramble)
                    seed ^= (ulong)fhawrd.mftaav(253);
                // reduced only feeds the hash below. The call at the end still passes seed, not
                // reduced.
                ulong reduced = seed % (ulong)fhawrd.mftaav(254);
                int step = fhawrd.mftaav(655);
                bool forward = false;
                // Each matched case ends with continue, which skips the reset after the switch.
                // Only an unmatched XOR result reaches that reset.
                while (!forward)
                {
                    step ^= fhawrd.mftaav(577);
                    switch (step)
                    {
                        case 77: step = 3; continue;
                        case 78: message = string.Format(IronXL.fhawrc.mftaas(2575), seed); step = 30; continue;
                        // The loop exits only when the hash's decimal text plus a fixed string
                        // reaches a minimum character count. Otherwise the step moves on.
                        case 79: if (Enumerable.Count(string.Concat(hash.ToString(), IronXL.fhawrc.mftaas(2663)).ToArray()) >= fhawrd.mftaav(6)) forward = true; else step = 0; continue;
                        case 80: message.Substring(fhawrd.mftaav(0), message.Length - fhawrd.mftaav(1)); step = 28; continue;
                        case 81: hash = reduced.ToString(IronXL.fhawrc.mftaas(2670)).GetHashCode(); step = fhawrd.mftaav(1); continue;
                        // Returns at once with the truth of fhawrd.mftaav(0) != 0 and skips every
                        // later stage.
                        case 82: return fhawrd.mftaav(0) != 0;
                    }
                    step = fhawrd.mftaav(655);
                }
            }
            // Every path that leaves both loops without returning ends here, so the result and the
            // message come from the next stage.
            return fhawfx.ykmhrp(seed, key, product, out message);
        }
    }
}
