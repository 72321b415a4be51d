using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep14
    {
        /// <summary>
        /// Only seed changes here. Text and context go to RelayStep15 as received.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Every comparison below uses this reduced seed. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(863);
            int state0 = cyplet.ocfcds(74);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // The switch sees the XORed state. Default restores the start state and loops
                // again.
                switch (state0 ^= cyplgz.clyycn(1098))
                {
                    case -150:
                        state0 = -7;
                        break;
                    case -149:
                        // At or above this bound, seed skips the XOR and the hash stage.
                        if (seed >= (ulong)cyplgz.clyycn(864))
                            forward = resolved = true;
                        else
                            state0 = cyplec.pttwuf.tqeseq(83);
                        break;
                    case -148:
                        if (seed % (ulong)cyplgz.clyycn(865) >= (ulong)cyplgz.clyycn(8))
                            resolved = true;
                        else
                            state0 = -2;
                        break;
                    case -147:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplet.ocfcds(74);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(866);
                ulong quotient = seed % (ulong)cyplgz.clyycn(867);
                int state1 = cyplgz.clyycn(39);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(567))
                    {
                        case 146:
                            // If hashCode is still 0 here, its printed form is one character.
                            if ((hashCode.ToString() + cyplgy.clyyck(11519)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 19;
                            break;
                        case 147:
                            state1 = 21;
                            break;
                        case 148:
                            // Hash codes of strings can differ between processes; only their
                            // printed length is tested.
                            hashCode = quotient.ToString(cyplgy.clyyck(11510)).GetHashCode();
                            state1 = 20;
                            break;
                        case 149:
                            // Stops the chain; RelayStep15 and later steps are not called.
                            return;
                        default:
                            state1 = cyplgz.clyycn(39);
                            break;
                    }
                }
            }
            RelayStep15.Relay(seed, text, context);
        }
    }
}
