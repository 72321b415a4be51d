using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep12
    {
        /// <summary>
        /// Seed is narrowed here. Text and context are handed to RelayStep13 unchanged.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // All comparisons below use the reduced seed. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(854);
            int state0 = cyplet.ocfcds(79);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Labels are the state after the XOR. Default resets it, so only terminal cases
                // end the loop.
                switch (state0 ^= cyplgz.clyycn(1096))
                {
                    case -142:
                        // Seed at or past this bound is forwarded with no XOR and no hash stage.
                        if (seed >= (ulong)cyplgz.clyycn(855))
                            forward = resolved = true;
                        else
                            state0 = -26;
                        break;
                    case -141:
                        if (seed % (ulong)cyplgz.clyycn(856) >= (ulong)cyplgz.clyycn(35))
                            resolved = true;
                        else
                            state0 = -32;
                        break;
                    case -140:
                        state0 = cyplec.pttwuf.tqeseq(89);
                        break;
                    case -139:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplet.ocfcds(79);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(857);
                ulong quotient = seed % (ulong)cyplgz.clyycn(307);
                int state1 = cyplgz.clyycn(1);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1091))
                    {
                        case 137:
                            // If this runs before the hash case, hashCode is 0 and prints as one
                            // character.
                            if ((hashCode.ToString() + cyplgy.clyyck(12061)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 7;
                            break;
                        case 138:
                            // String hash codes may change between processes; only the length of
                            // the printed int matters.
                            hashCode = quotient.ToString(cyplgy.clyyck(12052)).GetHashCode();
                            state1 = 2;
                            break;
                        case 139:
                            state1 = cyplgz.clyycn(0);
                            break;
                        case 140:
                            // Stops the chain; RelayStep13 is not called.
                            return;
                        default:
                            state1 = cyplgz.clyycn(1);
                            break;
                    }
                }
            }
            RelayStep13.Relay(seed, text, context);
        }
    }
}
