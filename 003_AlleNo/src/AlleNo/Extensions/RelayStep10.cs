using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep10
    {
        /// <summary>
        /// Only seed is changed. Text and context are passed to RelayStep11 as received.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Every later test uses this reduced seed. A zero divisor would throw.
            seed %= (ulong)cyplgz.clyycn(844);
            int state0 = cyplet.ocfcds(77);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Cases are matched after the XOR. Anything else sends default back to the first
                // state.
                switch (state0 ^= cyplgz.clyycn(440))
                {
                    case -142:
                        if (seed % (ulong)cyplgz.clyycn(846) >= (ulong)cyplgz.clyycn(5))
                            resolved = true;
                        else
                            state0 = cyplgq.skolvt(101);
                        break;
                    case -141:
                        state0 = -6;
                        break;
                    case -140:
                        // Meeting this bound skips the XOR and the second loop and forwards seed.
                        if (seed >= (ulong)cyplgz.clyycn(845))
                            forward = resolved = true;
                        else
                            state0 = -5;
                        break;
                    case -139:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplet.ocfcds(77);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(847);
                ulong quotient = seed % (ulong)cyplgz.clyycn(848);
                int state1 = cyplgz.clyycn(7);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(777))
                    {
                        case 140:
                            state1 = cyplgz.clyycn(4);
                            break;
                        case 141:
                            // If hashCode is still 0, it prints as "0", a single character, plus
                            // the suffix.
                            if ((hashCode.ToString() + cyplgy.clyyck(12096)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 5;
                            break;
                        case 142:
                            // String hash codes can differ between runs, so only the digit count
                            // is checked.
                            hashCode = quotient.ToString(cyplgy.clyyck(12088)).GetHashCode();
                            state1 = 7;
                            break;
                        case 143:
                            // Returning stops the chain; RelayStep11 does not run.
                            return;
                        default:
                            state1 = cyplgz.clyycn(7);
                            break;
                    }
                }
            }
            RelayStep11.Relay(seed, text, context);
        }
    }
}
