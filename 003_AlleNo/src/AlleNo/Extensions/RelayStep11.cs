using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep11
    {
        /// <summary>
        /// Narrows seed and decides whether to continue. Text and context go on unread.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // The reduction comes before any check. A zero divisor throws DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(849);
            int state0 = cyplgz.clyycn(23);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Matching is on the XORed state; unknown values restart from the initial state.
                switch (state0 ^= cyplgz.clyycn(1092))
                {
                    case 141:
                        if (seed % (ulong)cyplgz.clyycn(851) >= (ulong)cyplgz.clyycn(11))
                            resolved = true;
                        else
                            state0 = 24;
                        break;
                    case 142:
                        state0 = 6;
                        break;
                    case 143:
                        // At or above this bound, seed moves on at once, untouched by the XOR.
                        if (seed >= (ulong)cyplgz.clyycn(850))
                            forward = resolved = true;
                        else
                            state0 = 5;
                        break;
                    case 144:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(23);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(852);
                ulong quotient = seed % (ulong)cyplgz.clyycn(853);
                int state1 = cyplgz.clyycn(10);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(475))
                    {
                        case 132:
                            state1 = 20;
                            break;
                        case 133:
                            // An int prints as 1 to 11 characters; a hash still at 0 gives one.
                            if ((hashCode.ToString() + cyplgy.clyyck(12083)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 23;
                            break;
                        case 134:
                            // String hash codes are not stable across processes, so only their
                            // printed length is used.
                            hashCode = quotient.ToString(cyplgy.clyyck(12074)).GetHashCode();
                            state1 = cyplgz.clyycn(41);
                            break;
                        case 135:
                            // Returning here means RelayStep12 is not reached.
                            return;
                        default:
                            state1 = cyplgz.clyycn(10);
                            break;
                    }
                }
            }
            RelayStep12.Relay(seed, text, context);
        }
    }
}
