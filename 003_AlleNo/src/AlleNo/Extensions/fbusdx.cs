/*
 * Bounds the seed, runs the same pair of switch loops as the other links, and then forwards seed,
 * key and reason to fbusdy.rwofhn. The first loop's state starts at bbmefm(1) and is XORed with
 * bbmefm(580). It ends on a remainder test, on a threshold that also skips the second loop, or
 * after XORing the seed with bbmefm(805). The second loop hashes the formatted bucket and checks
 * the length of the hash text. Case 121 returns before fbusdy is reached.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdx
    {
        internal static void klmiss(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // The reduced seed is below this divisor. If the divisor were zero,
            // DivideByZeroException would be thrown.
            seed %= (ulong)fbusjz.bbmefm(803);

            var state = fbusjz.bbmefm(1);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(580);
                switch (state)
                {
                    case 113:
                        // A remainder at or above the limit ends the loop with the seed kept as it
                        // is.
                        if (seed % (ulong)fbusjz.bbmefm(555) >= (ulong)fbusjz.bbmefm(8))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 6;
                        }
                        break;

                    case 114:
                        state = 0;
                        break;

                    case 115:
                        // Meeting the threshold skips hashing entirely, so fbusdy receives the
                        // reduced seed as it stands.
                        if (seed >= (ulong)fbusjz.bbmefm(804))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjz.bbmefm(6);
                        }
                        break;

                    case 116:
                        seed ^= (ulong)fbusjz.bbmefm(805);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(1);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(806);
                var step = fbusjz.bbmefm(34);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(580);
                    switch (step)
                    {
                        case 118:
                            step = 4;
                            break;

                        case 119:
                            // For a hash of 4096, this is 4 characters plus the suffix length.
                            // Before case 120 assigns hash, it is 0 and adds one character.
                            if ((hash.ToString() + fbusjy.bbmefj(30854)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(39);
                            }
                            break;

                        case 120:
                            // On .NET Core and later, string hash codes differ from run to run, so
                            // this branch choice is not stable across processes.
                            hash = bucket.ToString(fbusjy.bbmefj(30899)).GetHashCode();
                            step = 5;
                            break;

                        case 121:
                            // Exits early, so fbusdy.rwofhn and the links after it do not run.
                            return;

                        default:
                            step = fbusjz.bbmefm(34);
                            break;
                    }
                }
            }

            fbusdy.rwofhn(seed, key, reason);
        }
    }
}
