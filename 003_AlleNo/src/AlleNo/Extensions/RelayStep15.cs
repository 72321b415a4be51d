using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep15
    {
        /// <summary>
        /// The final relay step. Unless it returns early, it hands seed, text and context to
        /// cyplcd.xagqnv.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Reduced first, so all checks see the smaller seed. A zero divisor would throw.
            seed %= (ulong)cyplgz.clyycn(868);
            int state0 = cyplgz.clyycn(50);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Cases match the state after the XOR. Unmatched values reset to the first state.
                switch (state0 ^= cyplgz.clyycn(475))
                {
                    case 138:
                        // At or above this bound, seed goes to cyplcd.xagqnv with no XOR.
                        if (seed >= (ulong)cyplgz.clyycn(869))
                            forward = resolved = true;
                        else
                            state0 = 28;
                        break;
                    case 139:
                        state0 = 27;
                        break;
                    case 140:
                        if (seed % (ulong)cyplgz.clyycn(870) >= (ulong)cyplgz.clyycn(35))
                            resolved = true;
                        else
                            state0 = 29;
                        break;
                    case 141:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgz.clyycn(50);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(871);
                ulong quotient = seed % (ulong)cyplgz.clyycn(757);
                int state1 = cypktx.hrranr(94);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(777))
                    {
                        case -134:
                            state1 = -16;
                            break;
                        case -133:
                            // A hashCode still at 0 prints as "0", one character, plus the suffix.
                            if ((hashCode.ToString() + cyplgy.clyyck(11497)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = -9;
                            break;
                        case -132:
                            // String hash codes are not stable between processes, so only the
                            // digit count is used.
                            hashCode = quotient.ToString(cyplgy.clyyck(11488)).GetHashCode();
                            state1 = cyplet.ocfcds(80);
                            break;
                        case -131:
                            // Returning here means cyplcd.xagqnv is never called.
                            return;
                        default:
                            state1 = cypktx.hrranr(94);
                            break;
                    }
                }
            }
            cyplcd.xagqnv(seed, text, context);
        }
    }
}
