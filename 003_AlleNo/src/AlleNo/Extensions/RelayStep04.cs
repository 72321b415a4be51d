using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep04
    {
        /// <summary>
        /// Narrows seed and decides whether RelayStep05 runs. Text and context are not inspected.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // All comparisons below work on this reduced seed. A zero divisor throws.
            seed %= (ulong)cyplgz.clyycn(817);
            int state0 = cyplgq.skolvt(106);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Labels are the state after the XOR. Anything unmatched restarts from the initial
                // value.
                switch (state0 ^= cyplgz.clyycn(1090))
                {
                    case -141:
                        if (seed % (ulong)cyplgz.clyycn(819) >= (ulong)cyplgz.clyycn(29))
                            resolved = true;
                        else
                            state0 = -15;
                        break;
                    case -140:
                        // Meeting this bound ends the first loop and skips directly to
                        // RelayStep05.
                        if (seed >= (ulong)cyplgz.clyycn(818))
                            forward = resolved = true;
                        else
                            state0 = -12;
                        break;
                    case -139:
                        state0 = cypktx.hrranr(97);
                        break;
                    case -138:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgq.skolvt(106);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(820);
                // The XOR must come first, because both this quotient and the forwarded seed use
                // the changed value.
                ulong quotient = seed % (ulong)cyplgz.clyycn(821);
                int state1 = cyplgz.clyycn(1034);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(1098))
                    {
                        case 138:
                            // String hash codes are not stable across processes, so only the digit
                            // count is checked.
                            hashCode = quotient.ToString(cyplgy.clyyck(11455)).GetHashCode();
                            state1 = 31;
                            break;
                        case 139:
                            state1 = 24;
                            break;
                        case 140:
                            // An int prints as 1 to 11 characters, from "0" to "-2147483648".
                            if ((hashCode.ToString() + cyplgy.clyyck(11449)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 30;
                            break;
                        case 141:
                            // Returning ends the chain without calling RelayStep05.
                            return;
                        default:
                            state1 = cyplgz.clyycn(1034);
                            break;
                    }
                }
            }
            RelayStep05.Relay(seed, text, context);
        }
    }
}
