/*
 * Bounds the seed and runs two XOR-driven loops, then calls fbusdz.hqhunk with seed, key and
 * reason unless the second loop returns first. The first loop starts from bbmefm(6) and XORs with
 * bbmefm(833) on each pass. It can skip the second loop on a threshold, stop on a remainder test,
 * or XOR the seed with bbmefm(809) and stop. The second loop computes a bucket, hashes its
 * formatted text, and tests the length of that hash. Its case 117 returns before fbusdz.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdy
    {
        internal static void rwofhn(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Limits the seed for all later tests. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(807);

            var state = fbusjz.bbmefm(6);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(833);
                switch (state)
                {
                    case 117:
                        // The threshold comes from bbmefm(619) cast to ulong. At or above it, the
                        // second loop is bypassed.
                        if (seed >= (ulong)fbusjz.bbmefm(619))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = 0;
                        }
                        break;

                    case 118:
                        // Passing this remainder check stops the loop without changing the seed.
                        if (seed % (ulong)fbusjz.bbmefm(808) >= (ulong)fbusjz.bbmefm(5))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 14;
                        }
                        break;

                    case 119:
                        state = fbusjz.bbmefm(1);
                        break;

                    case 120:
                        seed ^= (ulong)fbusjz.bbmefm(809);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(6);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(810);
                var step = fbusjz.bbmefm(1031);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(881);
                    switch (step)
                    {
                        case 114:
                            // The character count of the hash text and suffix. A hash of -1 gives
                            // 2 characters, and an unset hash of 0 gives 1.
                            if ((hash.ToString() + fbusjy.bbmefj(30897)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(124);
                            }
                            break;

                        case 115:
                            step = 30;
                            break;

                        case 116:
                            // On .NET Core and later, string.GetHashCode is randomized per
                            // process, so this value varies between runs.
                            hash = bucket.ToString(fbusjy.bbmefj(30889)).GetHashCode();
                            step = 31;
                            break;

                        case 117:
                            // Returns without calling fbusdz, so the remaining links are skipped.
                            return;

                        default:
                            step = fbusjz.bbmefm(1031);
                            break;
                    }
                }
            }

            fbusdz.hqhunk(seed, key, reason);
        }
    }
}
