/*
 * Bounds the seed and runs two switch loops over it before forwarding seed, key and reason to
 * fbusdt.wlqpcp. The first loop's state starts from IronXL.RangeRow.jjcrjz(67) and is XORed with
 * bbmefm(580) on each pass. It ends when the seed passes a threshold, which also skips the second
 * loop, when a remainder check succeeds, or after one XOR of the seed. When it runs, the second
 * loop hashes a formatted bucket and checks the length of the hash text. Case 116 returns early,
 * so fbusdt is not called.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusds
    {
        internal static void mcbgdl(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // The remainder is below this divisor. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(783);

            var state = IronXL.RangeRow.jjcrjz(67);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case -117:
                        state = -7;
                        break;

                    case -116:
                        // Meeting this threshold skips the second loop. The seed then reaches
                        // fbusdt altered only by the modulo.
                        if (seed >= (ulong)fbusjz.bbmefm(784))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = -1;
                        }
                        break;

                    case -115:
                        // A remainder at least the limit ends the loop with the seed unchanged. A
                        // lower remainder moves the state to another case instead.
                        if (seed % (ulong)fbusjz.bbmefm(785) >= (ulong)fbusjz.bbmefm(6))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjg.aneguo(81);
                        }
                        break;

                    case -114:
                        seed ^= (ulong)fbusjz.bbmefm(786);
                        scrambling = false;
                        break;

                    default:
                        state = IronXL.RangeRow.jjcrjz(67);
                        break;
                }
            }

            if (!skipCheck)
            {
                // Computed once. Each pass through case 114 therefore hashes the same text.
                var bucket = seed % (ulong)fbusjz.bbmefm(224);
                var step = fbusjz.bbmefm(653);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(881);
                    switch (step)
                    {
                        case 113:
                            step = 28;
                            break;

                        case 114:
                            hash = bucket.ToString(fbusjy.bbmefj(30931)).GetHashCode();
                            step = fbusjz.bbmefm(484);
                            break;

                        case 115:
                            // The hash text is one character for 0, the value before case 114
                            // runs, and up to eleven characters for int.MinValue. The suffix
                            // length is added to that.
                            if ((hash.ToString() + fbusjy.bbmefj(30935)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = 25;
                            }
                            break;

                        case 116:
                            // Returns before fbusdt.wlqpcp, so the later links of the chain are
                            // skipped.
                            return;

                        default:
                            step = fbusjz.bbmefm(653);
                            break;
                    }
                }
            }

            fbusdt.wlqpcp(seed, key, reason);
        }

    }
}
