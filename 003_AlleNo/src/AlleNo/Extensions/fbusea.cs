/*
 * Bounds the seed and runs two XOR-driven switch loops over it before forwarding seed, key and
 * reason to fbuseb.tvrqwi. The first loop starts at bbmefm(30) and XORs with bbmefm(571) on each
 * pass. It can skip the second loop on a threshold, stop after a remainder test, or XOR the seed
 * once with bbmefm(818) and stop. The second loop, seeded from fbusiz.ppdfcp.qfdkqn(91), hashes a
 * formatted bucket and tests the length of the hash text. Case -104 returns before fbuseb.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusea
    {
        internal static void nhcpec(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Bounds the seed so it stays below this divisor. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(815);

            var state = fbusjz.bbmefm(30);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(571);
                switch (state)
                {
                    case 107:
                        state = 0;
                        break;

                    case 108:
                        // At or above this threshold, the second loop is skipped and the reduced
                        // seed goes to fbuseb.
                        if (seed >= (ulong)fbusjz.bbmefm(816))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjz.bbmefm(4);
                        }
                        break;

                    case 109:
                        // A remainder at least the limit ends the loop with no change to the seed.
                        // A lower remainder moves to another state.
                        if (seed % (ulong)fbusjz.bbmefm(817) >= (ulong)fbusjz.bbmefm(40))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;

                    case 110:
                        seed ^= (ulong)fbusjz.bbmefm(818);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(30);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(819);
                var step = fbusiz.ppdfcp.qfdkqn(91);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(26);
                    switch (step)
                    {
                        case -107:
                            // Counts the characters of the hash text and suffix. A hash of 0, its
                            // value before case -106 runs, contributes one character.
                            if ((hash.ToString() + fbusjy.bbmefj(32597)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusip.jkfxen(118);
                            }
                            break;

                        case -106:
                            // On .NET Core and later, string.GetHashCode differs per process, so
                            // this hash is not reproducible across runs.
                            hash = bucket.ToString(fbusjy.bbmefj(32588)).GetHashCode();
                            step = -31;
                            break;

                        case -105:
                            step = -29;
                            break;

                        case -104:
                            // Returns before fbuseb.tvrqwi, so the rest of the chain is not
                            // executed.
                            return;

                        default:
                            step = fbusiz.ppdfcp.qfdkqn(91);
                            break;
                    }
                }
            }

            fbuseb.tvrqwi(seed, key, reason);
        }

    }
}
