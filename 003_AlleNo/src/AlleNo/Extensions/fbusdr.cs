/*
 * Bounds the seed, runs two XOR-driven switch loops and, unless the second loop returns, hands
 * seed, key and reason to fbusds.mcbgdl. The first loop starts from bbmefm(653) and can do one of
 * three things: bypass the second loop when the seed reaches a threshold, stop on a remainder
 * test, or XOR the seed once and stop. The second loop derives a bucket with its own modulus,
 * hashes its formatted text, and tests the length of the result. Case 110 returns before the chain
 * continues.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdr
    {
        internal static void efaudp(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Keeps the seed below this divisor for the tests that follow. A zero divisor would
            // throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(780);

            var state = fbusjz.bbmefm(653);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case 115:
                        // The threshold is an int cast to ulong. A negative value would wrap to a
                        // very large one that the reduced seed cannot reach.
                        if (seed >= (ulong)fbusjz.bbmefm(781))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjz.bbmefm(1031);
                        }
                        break;

                    case 116:
                        state = 24;
                        break;

                    case 117:
                        if (seed % (ulong)fbusjz.bbmefm(624) >= (ulong)fbusjz.bbmefm(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 26;
                        }
                        break;

                    case 118:
                        // The single point in this loop where the seed changes. The next link
                        // receives the XORed value.
                        seed ^= (ulong)fbusjz.bbmefm(782);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(653);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(507);
                var step = fbusjz.bbmefm(1);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(23);
                    switch (step)
                    {
                        case 107:
                            step = 7;
                            break;

                        case 108:
                            // Counts the characters of the hash text plus the suffix. For a hash
                            // of -7, that is 2 characters plus the suffix length.
                            if ((hash.ToString() + fbusjy.bbmefj(30770)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = 2;
                            }
                            break;

                        case 109:
                            // On .NET Core and later, string hash codes vary per process, so the
                            // branch taken above can differ between runs.
                            hash = bucket.ToString(fbusjy.bbmefj(30773)).GetHashCode();
                            step = 0;
                            break;

                        // Leaves without calling fbusds, so the remaining links do not run for
                        // this call.
                        case 110:
                            return;

                        default:
                            step = fbusjz.bbmefm(1);
                            break;
                    }
                }
            }

            fbusds.mcbgdl(seed, key, reason);
        }
    }
}
