using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep05
    {
        /// <summary>
        /// Reduces seed, then either stops or hands seed, text and context on unchanged.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Done before the checks, so they see the reduced value. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(822);
            int state0 = cyplet.ocfcds(81);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // The switch sees the state after the XOR. The default case restores the start
                // state and loops again.
                switch (state0 ^= cyplgz.clyycn(86))
                {
                    case -136:
                        if (seed % (ulong)cyplgz.clyycn(823) >= (ulong)cyplgz.clyycn(23))
                            resolved = true;
                        else
                            state0 = -11;
                        break;
                    case -135:
                        // At or above this bound, seed is forwarded with no XOR and no hash stage.
                        if (seed >= (ulong)cyplgz.clyycn(644))
                            forward = resolved = true;
                        else
                            state0 = -10;
                        break;
                    case -134:
                        state0 = -12;
                        break;
                    case -133:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplet.ocfcds(81);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(824);
                ulong quotient = seed % (ulong)cyplgz.clyycn(825);
                int state1 = cyplgf.nbjorm(147);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(440))
                    {
                        case -147:
                            state1 = System.Runtime.CompilerServices.bm.khwohc(119);
                            break;
                        case -146:
                            // Before the hash case runs, hashCode is 0, which prints as "0", a
                            // single character.
                            if ((hashCode.ToString() + cyplgy.clyyck(11433)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = -7;
                            break;
                        case -145:
                            // Hash codes of strings are not guaranteed stable between runs; only
                            // the length of the printed int is used.
                            hashCode = quotient.ToString(cyplgy.clyyck(11424)).GetHashCode();
                            state1 = -25;
                            break;
                        case -144:
                            // Returning here stops the chain; RelayStep06 is not called.
                            return;
                        default:
                            state1 = cyplgf.nbjorm(147);
                            break;
                    }
                }
            }
            RelayStep06.Relay(seed, text, context);
        }
    }
}
