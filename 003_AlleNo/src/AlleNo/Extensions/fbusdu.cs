/*
 * Bounds the seed, runs it through two switch loops, and unless the second loop returns, calls
 * fbusdv.dkncdb with seed, key and reason. The first loop XORs its state, which starts at
 * bbmefm(653), with bbmefm(25) on each pass. It either skips the second loop when the seed reaches
 * a threshold, stops after a remainder test, or XORs the seed once and stops. The second loop
 * hashes a formatted bucket and tests the length of the hash text. Its case 111 returns before
 * fbusdv.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdu
    {
        internal static void pnfaqs(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // The reduced seed is what the threshold and remainder checks see. A zero divisor
            // would throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(791);

            var state = fbusjz.bbmefm(653);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case 111:
                        state = fbusjz.bbmefm(0);
                        break;

                    case 112:
                        // The ulong cast of a negative threshold would wrap to a huge value. In
                        // that case this branch would not be taken for a reduced seed.
                        if (seed >= (ulong)fbusjz.bbmefm(792))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = 30;
                        }
                        break;

                    case 113:
                        if (seed % (ulong)fbusjz.bbmefm(186) >= (ulong)fbusjz.bbmefm(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 29;
                        }
                        break;

                    case 114:
                        // The seed's only change in this loop. Because the loop ends here, the XOR
                        // is applied at most once.
                        seed ^= (ulong)fbusjz.bbmefm(793);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(653);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(794);
                var step = fbusjz.bbmefm(1031);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(26);
                    switch (step)
                    {
                        case 108:
                            step = 24;
                            break;

                        case 109:
                            // On .NET Core and later, string hashes vary per process, so this
                            // value is not reproducible between runs.
                            hash = bucket.ToString(fbusjy.bbmefj(30874)).GetHashCode();
                            step = 26;
                            break;

                        case 110:
                            // Counts the characters of the hash text and the suffix. Before case
                            // 109 runs, hash is 0, which contributes one character.
                            if ((hash.ToString() + fbusjy.bbmefj(30857)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(496);
                            }
                            break;

                        case 111:
                            // Leaves early; fbusdv.dkncdb and the links after it are not called.
                            return;

                        default:
                            step = fbusjz.bbmefm(1031);
                            break;
                    }
                }
            }

            fbusdv.dkncdb(seed, key, reason);
        }

    }
}
