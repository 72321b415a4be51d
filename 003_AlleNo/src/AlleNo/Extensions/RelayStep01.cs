using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Each step narrows seed, then either stops or forwards it. Text and context are passed on
    /// unread.
    /// </summary>
    internal static class RelayStep01
    {
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // The reduction comes first, so every check below sees the smaller seed. A zero
            // divisor would throw DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(805);
            int state0 = cyplgf.nbjorm(133);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Case labels match the state after the XOR. Any other value falls to default and
                // restarts from the initial state.
                switch (state0 ^= cyplgz.clyycn(1097))
                {
                    case -135:
                        state0 = cyplec.pttwuf.tqeseq(78);
                        break;
                    case -134:
                        if (seed % (ulong)cyplgz.clyycn(555) >= (ulong)cyplgz.clyycn(8))
                            resolved = true;
                        else
                            state0 = -19;
                        break;
                    case -133:
                        // At or above this bound, seed goes on at once, with no XOR and no hash
                        // stage.
                        if (seed >= (ulong)cyplgz.clyycn(806))
                            forward = resolved = true;
                        else
                            state0 = -21;
                        break;
                    case -132:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cyplgf.nbjorm(133);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(807);
                ulong quotient = seed % (ulong)cyplgz.clyycn(808);
                int state1 = cyplgz.clyycn(467);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(475))
                    {
                        case 134:
                            state1 = cyplgz.clyycn(10);
                            break;
                        case 135:
                            // String hash codes are not guaranteed stable between processes, so
                            // only the printed length is tested below.
                            hashCode = quotient.ToString(cyplgy.clyyck(11504)).GetHashCode();
                            state1 = 24;
                            break;
                        case 136:
                            // An int prints as 1 to 11 characters, so a hash still at 0 counts as
                            // one.
                            if ((hashCode.ToString() + cyplgy.clyyck(11506)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = 25;
                            break;
                        case 137:
                            // Stops the chain here; RelayStep02 is not called.
                            return;
                        default:
                            state1 = cyplgz.clyycn(467);
                            break;
                    }
                }
            }
            RelayStep02.Relay(seed, text, context);
        }
    }
}
