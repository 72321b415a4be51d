/*
 * Bounds the seed, runs two XOR-driven switch loops, and unless the second one returns, forwards
 * seed, key and reason to fbusdx.klmiss. The first loop's state starts at fbusjg.aneguo(87) and is
 * XORed with bbmefm(881) on each pass. It either bypasses the second loop on a threshold, stops
 * after a remainder check, or XORs the seed once and stops. The second loop computes a bucket and
 * its string hash, then tests the length of the hash text. Case -115 leaves before fbusdx is
 * called.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdw
    {
        internal static void nckeci(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Keeps later comparisons within the divisor's range. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(799);

            var state = fbusjg.aneguo(87);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(881);
                switch (state)
                {
                    case -108:
                        // A seed at or above this value skips the second loop, and the chain moves
                        // on to fbusdx.
                        if (seed >= (ulong)fbusjz.bbmefm(800))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = -8;
                        }
                        break;

                    case -107:
                        if (seed % (ulong)fbusjz.bbmefm(341) >= (ulong)fbusjz.bbmefm(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -6;
                        }
                        break;

                    case -106:
                        state = -5;
                        break;

                    case -105:
                        // The only XOR of the seed in this loop. It ends the loop, so the XOR
                        // happens once at most.
                        seed ^= (ulong)fbusjz.bbmefm(801);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjg.aneguo(87);
                        break;
                }
            }

            if (!skipCheck)
            {
                // Fixed for the whole second loop, so repeated hashing yields the same value
                // within one call.
                var bucket = seed % (ulong)fbusjz.bbmefm(802);
                var step = fbusiz.ppdfcp.qfdkqn(80);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(23);
                    switch (step)
                    {
                        case -118:
                            step = -26;
                            break;

                        case -117:
                            hash = bucket.ToString(fbusjy.bbmefj(30895)).GetHashCode();
                            step = -32;
                            break;

                        case -116:
                            // If this case runs before case -117 sets hash, it counts "0", one
                            // character, plus the suffix length.
                            if ((hash.ToString() + fbusjy.bbmefj(30893)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = -31;
                            }
                            break;

                        case -115:
                            // Returns without calling fbusdx.klmiss, so the chain stops here.
                            return;

                        default:
                            step = fbusiz.ppdfcp.qfdkqn(80);
                            break;
                    }
                }
            }

            fbusdx.klmiss(seed, key, reason);
        }

    }
}
