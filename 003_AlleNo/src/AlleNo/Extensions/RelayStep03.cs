using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep03
    {
        /// <summary>
        /// Forwards seed to RelayStep04 unless the second loop returns. Text and context are passed
        /// through untouched.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Reduced before any check. A zero divisor would throw DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(813);
            int state0 = cyplgq.skolvt(101);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Matching uses the XORed state; values with no case send default back to the
                // start.
                switch (state0 ^= cyplgz.clyycn(86))
                {
                    case -144:
                        state0 = -2;
                        break;
                    case -143:
                        if (seed % (ulong)cyplgz.clyycn(469) >= (ulong)cyplgz.clyycn(7))
                            resolved = true;
                        else
                            state0 = -3;
                        break;
                    case -142:
                        // Above this bound, seed goes straight to RelayStep04 without the XOR.
                        if (seed >= (ulong)cyplgz.clyycn(814))
                            forward = resolved = true;
                        else
                            state0 = -1;
                        break;
                    case -141:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgq.skolvt(101);
                        break;
                }
            }
            if (!forward)
            {
                // The XOR happens only when the case setting applyXor ended the first loop.
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(815);
                ulong quotient = seed % (ulong)cyplgz.clyycn(816);
                int state1 = System.Runtime.CompilerServices.bm.khwohc(119);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1092))
                    {
                        case -150:
                            // A hashCode left at its default 0 prints as one character, plus the
                            // suffix length.
                            if ((hashCode.ToString() + cyplgy.clyyck(11469)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = -27;
                            break;
                        case -149:
                            state1 = -29;
                            break;
                        case -148:
                            // String hash codes can change between processes, so only their
                            // printed length feeds the check.
                            hashCode = quotient.ToString(cyplgy.clyyck(11460)).GetHashCode();
                            state1 = -30;
                            break;
                        case -147:
                            // Stops here; RelayStep04 and later steps do not run.
                            return;
                        default:
                            state1 = System.Runtime.CompilerServices.bm.khwohc(119);
                            break;
                    }
                }
            }
            RelayStep04.Relay(seed, text, context);
        }
    }
}
