using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep07
    {
        /// <summary>
        /// Narrows seed and either stops or passes all three arguments on. Text and context are
        /// unread.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Reduction precedes every comparison. A zero divisor throws DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(831);
            int state0 = cyplgz.clyycn(474);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // The XOR is applied before matching; the default case resets to the start, so
                // only terminal cases end the loop.
                switch (state0 ^= cyplgz.clyycn(1096))
                {
                    case 136:
                        // Reaching this bound forwards seed immediately, without the XOR.
                        if (seed >= (ulong)cyplgz.clyycn(832))
                            forward = resolved = true;
                        else
                            state0 = cyplgz.clyycn(654);
                        break;
                    case 137:
                        state0 = 28;
                        break;
                    case 138:
                        if (seed % (ulong)cyplgz.clyycn(833) >= (ulong)cyplgz.clyycn(28))
                            resolved = true;
                        else
                            state0 = 30;
                        break;
                    case 139:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(474);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(834);
                ulong quotient = seed % (ulong)cyplgz.clyycn(835);
                int state1 = cyplec.pttwuf.tqeseq(89);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1091))
                    {
                        case -150:
                            // The hash of a string is not stable between processes, so only its
                            // digit count is meaningful below.
                            hashCode = quotient.ToString(cyplgy.clyyck(12154)).GetHashCode();
                            state1 = -25;
                            break;
                        case -149:
                            state1 = -32;
                            break;
                        case -148:
                            // If reached while hashCode is still 0, the printed part is one
                            // character.
                            if ((hashCode.ToString() + cyplgy.clyyck(12148)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = -26;
                            break;
                        case -147:
                            // Returning here keeps RelayStep08 from running.
                            return;
                        default:
                            state1 = cyplec.pttwuf.tqeseq(89);
                            break;
                    }
                }
            }
            RelayStep08.Relay(seed, text, context);
        }
    }
}
