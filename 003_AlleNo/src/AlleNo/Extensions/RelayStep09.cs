using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep09
    {
        /// <summary>
        /// Decides whether seed, with text and context, continues to RelayStep10. Text and context
        /// are not read.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Reduced first so every comparison sees the smaller value. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(840);
            int state0 = cyplgz.clyycn(654);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // The state is XORed before dispatch. Unmatched results reset it, so the loop
                // leaves only through a terminal case.
                switch (state0 ^= cyplgz.clyycn(653))
                {
                    case 135:
                        state0 = 17;
                        break;
                    case 136:
                        if (seed % (ulong)cyplgz.clyycn(842) >= (ulong)cyplgz.clyycn(35))
                            resolved = true;
                        else
                            state0 = cyplgz.clyycn(1056);
                        break;
                    case 137:
                        // At or beyond this bound, seed is forwarded without the XOR or the hash
                        // stage.
                        if (seed >= (ulong)cyplgz.clyycn(841))
                            forward = resolved = true;
                        else
                            state0 = 30;
                        break;
                    case 138:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(654);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(843);
                ulong quotient = seed % (ulong)cyplgz.clyycn(740);
                int state1 = System.Runtime.CompilerServices.bm.khwohc(118);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1092))
                    {
                        case -133:
                            state1 = -13;
                            break;
                        case -132:
                            // Printed ints range from 1 to 11 characters, so a 0 hash contributes
                            // one.
                            if ((hashCode.ToString() + cyplgy.clyyck(12118)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = cypktx.hrranr(94);
                            break;
                        case -131:
                            // Hash codes of strings are not guaranteed equal between processes;
                            // only the length matters.
                            hashCode = quotient.ToString(cyplgy.clyyck(12109)).GetHashCode();
                            state1 = -12;
                            break;
                        case -130:
                            // Ends the chain here; RelayStep10 is never invoked.
                            return;
                        default:
                            state1 = System.Runtime.CompilerServices.bm.khwohc(118);
                            break;
                    }
                }
            }
            RelayStep10.Relay(seed, text, context);
        }
    }
}
