using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep06
    {
        /// <summary>
        /// Text and context are carried to RelayStep07 as given; only seed is altered here.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Every check below relies on this reduced seed. A zero divisor would throw.
            seed %= (ulong)cyplgz.clyycn(826);
            int state0 = cyplgz.clyycn(480);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Cases match the XORed state. Unmatched values return to the start state rather
                // than leaving the loop.
                switch (state0 ^= cyplgz.clyycn(1096))
                {
                    case 138:
                        state0 = cyplgz.clyycn(654);
                        break;
                    case 139:
                        // Seed at or past this bound skips the XOR and the hash stage entirely.
                        if (seed >= (ulong)cyplgz.clyycn(827))
                            forward = resolved = true;
                        else
                            state0 = 25;
                        break;
                    case 140:
                        if (seed % (ulong)cyplgz.clyycn(828) >= (ulong)cyplgz.clyycn(4))
                            resolved = true;
                        else
                            state0 = 24;
                        break;
                    case 141:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(480);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(829);
                ulong quotient = seed % (ulong)cyplgz.clyycn(830);
                int state1 = cyplgz.clyycn(50);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1097))
                    {
                        case 138:
                            // An int prints in 1 to 11 characters, so the total is that plus the
                            // suffix length.
                            if ((hashCode.ToString() + cyplgy.clyyck(11418)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = cyplgz.clyycn(1056);
                            break;
                        case 139:
                            // String hash codes can differ per process, which is why only the
                            // printed length is compared.
                            hashCode = quotient.ToString(cyplgy.clyyck(11409)).GetHashCode();
                            state1 = 27;
                            break;
                        case 140:
                            state1 = 29;
                            break;
                        case 141:
                            // Stops the chain; nothing after this step runs.
                            return;
                        default:
                            state1 = cyplgz.clyycn(50);
                            break;
                    }
                }
            }
            RelayStep07.Relay(seed, text, context);
        }
    }
}
