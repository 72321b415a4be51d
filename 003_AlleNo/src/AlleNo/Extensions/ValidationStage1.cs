using System;
using System.Linq;

using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First step of a chain of check steps. Each step reduces the seed, may mask it, runs its
    /// checks and either hands the same key, context and message slot to the next step or returns a
    /// result itself.
    /// </summary>
    internal static class ValidationStage1
    {
        /// <summary>
        /// The seed is taken modulo a looked-up value before any test, so every comparison below
        /// sees the reduced value, not the caller's. The message starts as null and is set only on
        /// paths that format it.
        /// </summary>
        internal static bool Run(ulong seed, string key, vnhvbw context, out string message)
        {
            int hash = default;
            message = null;
            // This reduction must come before the threshold and remainder tests. Moving it would
            // change which branch is taken for large seeds.
            seed %= (ulong)(long)vnhvdv.yspvfk(128);
            bool applyMask = false;
            // The first loop is a dispatcher. The state is XORed with a looked-up key at the top
            // of every pass, and the result picks the case, so the value stored in a case is only
            // the next state after that XOR.
            int state = vnhvdv.yspvfk(489);
            while (true)
            {
                state ^= vnhvdv.yspvfk(101);
                switch (state)
                {
                    case 143:
                        state = vnhvdv.yspvfk(1);
                        continue;
                    case 144:
                        // A seed at or above this looked-up threshold skips the rest of this step.
                        // It goes straight to the next step and returns whatever that step
                        // returns.
                        if (seed >= (ulong)(long)vnhvdv.yspvfk(129))
                        {
                            return ValidationStage2.Run(seed, key, context, out message);
                        }
                        state = 31;
                        continue;
                    case 145:
                        // Breaking here leaves the dispatcher with the mask still off. Otherwise
                        // the flow moves on to the case that turns the mask on.
                        if (seed % (ulong)(long)vnhvdv.yspvfk(130) >= (ulong)(long)vnhvdv.yspvfk(19))
                        {
                            break;
                        }
                        state = 28;
                        continue;
                    case 146:
                        applyMask = true;
                        break;
                    // Any state that matches no case restarts from the starting value, so an
                    // unexpected state loops instead of falling through.
                    default:
                        state = vnhvdv.yspvfk(489);
                        continue;
                }
                break;
            }
            // The mask is XORed in only after the dispatcher has finished, so the remainder below
            // depends on which branch left the loop.
            if (applyMask)
            {
                seed ^= (ulong)vnhvdv.yspvfk(131);
            }
            ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(132);
            // The second dispatcher works like the first: XOR with a key, then pick a case. Its
            // start value comes from a different lookup helper.
            int step = vnhvam.oniyub(91);
            while (true)
            {
                step ^= vnhvdv.yspvfk(1097);
                switch (step)
                {
                    case -148:
                        step = vnhvam.oniyub(90);
                        break;
                    case -147:
                        message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
                        step = -32;
                        break;
                    case -146:
                        // The hash comes from the remainder formatted with a looked-up format
                        // string. It is then used only for the length test below.
                        hash = remainder.ToString(vnhvdu.yspvfh(157)).GetHashCode();
                        step = -2;
                        break;
                    case -145:
                        // This counts the characters of the hash text joined with a looked-up
                        // suffix. A count at or above the threshold hands off to the next step.
                        if (string.Concat(hash.ToString(), vnhvdu.yspvfh(243)).ToArray().Count() >= vnhvdv.yspvfk(6))
                        {
                            return ValidationStage2.Run(seed, key, context, out message);
                        }
                        step = -31;
                        break;
                    case -144:
                        // The message is built from the reduced seed, masked if the mask applied,
                        // not from the caller's original seed.
                        message = string.Format(vnhvdu.yspvfh(204), seed);
                        step = -4;
                        break;
                    case -143:
                        // This path ends the chain here. The result is whether a looked-up value
                        // is nonzero.
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        step = vnhvam.oniyub(91);
                        break;
                }
            }
        }
    }
}
