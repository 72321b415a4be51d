/*
 * Bounds the seed, applies the chain's two XOR-driven loops, and then forwards seed, key and
 * reason to fbusec.smodvh unless the second loop returns first. The first loop starts from
 * fbusht.brbipx(82) and XORs with bbmefm(833) on each pass. It stops on a remainder test, skips
 * the second loop when the seed reaches a threshold, or XORs the seed with bbmefm(822) and stops.
 * The second loop starts at bbmefm(0), hashes a formatted bucket, and tests the length of the hash
 * text. Case 118 returns early.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbuseb
    {
        internal static void tvrqwi(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Keeps the seed below this divisor for the tests below. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(820);

            var state = fbusht.brbipx(82);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(833);
                switch (state)
                {
                    case -108:
                        state = -30;
                        break;

                    case -107:
                        // Passing this remainder test stops the loop. The seed then enters the
                        // second loop unchanged.
                        if (seed % (ulong)fbusjz.bbmefm(821) >= (ulong)fbusjz.bbmefm(30))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -31;
                        }
                        break;

                    case -106:
                        // Reaching the bbmefm(643) threshold bypasses hashing, and the seed goes
                        // directly to fbusec.
                        if (seed >= (ulong)fbusjz.bbmefm(643))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjg.aneguo(85);
                        }
                        break;

                    case -105:
                        seed ^= (ulong)fbusjz.bbmefm(822);
                        scrambling = false;
                        break;

                    default:
                        state = fbusht.brbipx(82);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(823);
                var step = fbusjz.bbmefm(0);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(24);
                    switch (step)
                    {
                        case 115:
                            // On .NET Core and later, string hash codes are randomized per
                            // process, so this value can change between runs.
                            hash = bucket.ToString(fbusjy.bbmefj(32635)).GetHashCode();
                            step = 7;
                            break;

                        case 116:
                            // For a hash of 8, this counts 1 character plus the suffix. A hash
                            // still at 0 also gives 1.
                            if ((hash.ToString() + fbusjy.bbmefj(32633)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(8);
                            }
                            break;

                        case 117:
                            step = 6;
                            break;

                        case 118:
                            // Ends the call without reaching fbusec.smodvh.
                            return;

                        default:
                            step = fbusjz.bbmefm(0);
                            break;
                    }
                }
            }

            fbusec.smodvh(seed, key, reason);
        }

    }
}
