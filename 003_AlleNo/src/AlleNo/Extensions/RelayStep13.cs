using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep13
    {
        /// <summary>
        /// Either stops or forwards seed, text and context; text and context are not read.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Reduced before the checks so they see the smaller value. A zero divisor throws.
            seed %= (ulong)cyplgz.clyycn(858);
            int state0 = cyplgz.clyycn(115);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Cases match after the XOR. Unmatched states go back to the start instead of
                // leaving the loop.
                switch (state0 ^= cyplgz.clyycn(653))
                {
                    case 140:
                        state0 = 26;
                        break;
                    case 141:
                        if (seed % (ulong)cyplgz.clyycn(860) >= (ulong)cyplgz.clyycn(5))
                            resolved = true;
                        else
                            state0 = 25;
                        break;
                    case 142:
                        // Reaching this bound forwards seed straight away, without the XOR.
                        if (seed >= (ulong)cyplgz.clyycn(859))
                            forward = resolved = true;
                        else
                            state0 = cyplgz.clyycn(493);
                        break;
                    case 143:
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
                    seed ^= (ulong)cyplgz.clyycn(861);
                ulong quotient = seed % (ulong)cyplgz.clyycn(862);
                int state1 = cypktx.hrranr(109);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1096))
                    {
                        case -148:
                            // String hash codes are not guaranteed stable across processes, so
                            // only the digit count is compared.
                            hashCode = quotient.ToString(cyplgy.clyyck(12046)).GetHashCode();
                            state1 = -5;
                            break;
                        case -147:
                            state1 = -8;
                            break;
                        case -146:
                            // A printed int takes 1 to 11 characters, from "0" to "-2147483648".
                            if ((hashCode.ToString() + cyplgy.clyyck(12040)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = cyplet.ocfcds(84);
                            break;
                        case -145:
                            // Returning ends the chain; RelayStep14 does not run.
                            return;
                        default:
                            state1 = cypktx.hrranr(109);
                            break;
                    }
                }
            }
            RelayStep14.Relay(seed, text, context);
        }
    }
}
