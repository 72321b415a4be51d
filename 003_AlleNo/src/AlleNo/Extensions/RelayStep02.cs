using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep02
    {
        /// <summary>
        /// Seed, text and context flow to the next step; text and context are not read here.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Every later comparison uses the reduced seed. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(809);
            int state0 = cyplgz.clyycn(115);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // The state is XORed before matching. Unmatched values reset to the start value,
                // so the loop ends only via a terminal case.
                switch (state0 ^= cyplgz.clyycn(1094))
                {
                    case 147:
                        state0 = 31;
                        break;
                    case 148:
                        // Reaching this bound forwards seed unchanged and skips the second loop.
                        if (seed >= (ulong)cyplgz.clyycn(620))
                            forward = resolved = true;
                        else
                            state0 = 25;
                        break;
                    case 149:
                        if (seed % (ulong)cyplgz.clyycn(810) >= (ulong)cyplgz.clyycn(5))
                            resolved = true;
                        else
                            state0 = cyplgz.clyycn(50);
                        break;
                    case 150:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(115);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(811);
                // Taken after the optional XOR, so the quotient reflects the changed seed.
                ulong quotient = seed % (ulong)cyplgz.clyycn(812);
                int state1 = cyplgz.clyycn(41);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1004))
                    {
                        case 145:
                            // The hash of a string may differ per process, so only its digit count
                            // matters next.
                            hashCode = quotient.ToString(cyplgy.clyyck(11490)).GetHashCode();
                            state1 = cyplgz.clyycn(10);
                            break;
                        case 146:
                            // If this runs before the hash is set, hashCode is still 0 and prints
                            // as "0".
                            if ((hashCode.ToString() + cyplgy.clyyck(11484)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 16;
                            break;
                        case 147:
                            state1 = 23;
                            break;
                        case 148:
                            // Returning here means RelayStep03 is never reached.
                            return;
                        default:
                            state1 = cyplgz.clyycn(41);
                            break;
                    }
                }
            }
            RelayStep03.Relay(seed, text, context);
        }
    }
}
