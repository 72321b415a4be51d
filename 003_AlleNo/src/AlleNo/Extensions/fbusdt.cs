/*
 * Repeats the chain's pattern: the seed is bounded, then passed through two XOR-driven loops, and
 * forwarded with key and reason to fbusdu.pnfaqs. The first loop's state comes from
 * fbusjg.aneguo(81). It can skip the second loop on a threshold, stop on a remainder test, or XOR
 * the seed with bbmefm(790) and stop. The second loop computes a bucket and a string hash, then
 * compares the length of the hash text. Case -115 returns, which ends the chain here.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdt
    {
        internal static void wlqpcp(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Bounds the seed for the comparisons below. The divisor must be nonzero, or
            // DivideByZeroException is thrown.
            seed %= (ulong)fbusjz.bbmefm(787);

            var state = fbusjg.aneguo(81);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(881);
                switch (state)
                {
                    case -111:
                        // When true, skipCheck ends this loop and also keeps the second loop from
                        // starting, so the chain goes straight to fbusdu.
                        if (seed >= (ulong)fbusjz.bbmefm(788))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = IronXL.RangeRow.jjcrjz(67);
                        }
                        break;

                    case -110:
                        state = -1;
                        break;

                    case -109:
                        // Passing this remainder test stops the loop without changing the seed.
                        if (seed % (ulong)fbusjz.bbmefm(789) >= (ulong)fbusjz.bbmefm(40))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -7;
                        }
                        break;

                    case -108:
                        seed ^= (ulong)fbusjz.bbmefm(790);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjg.aneguo(81);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(687);
                var step = fbusjg.aneguo(85);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(25);
                    switch (step)
                    {
                        case -118:
                            step = -27;
                            break;

                        case -117:
                            // The character count of the hash text plus the suffix. A hash of 123
                            // gives 3 plus the suffix length.
                            if ((hash.ToString() + fbusjy.bbmefj(30926)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = -30;
                            }
                            break;

                        case -116:
                            // On .NET Core and later, string.GetHashCode is randomized per
                            // process. The same bucket may give a different hash after a restart.
                            hash = bucket.ToString(fbusjy.bbmefj(30968)).GetHashCode();
                            step = fbusjg.aneguo(88);
                            break;

                        case -115:
                            // Returns without calling fbusdu, so no later link runs.
                            return;

                        default:
                            step = fbusjg.aneguo(85);
                            break;
                    }
                }
            }

            fbusdu.pnfaqs(seed, key, reason);
        }

    }
}
