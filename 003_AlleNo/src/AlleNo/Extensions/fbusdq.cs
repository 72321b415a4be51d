/*
 * Applies the same bounded-seed, two-loop sequence as the preceding link and then passes seed, key
 * and reason to fbusdr.efaudp. The first loop's state starts from bbmefm(484) and is XORed each
 * pass. The matched case either bypasses the second loop, stops it, or XORs the seed with
 * bbmefm(135). When the second loop runs, it hashes a formatted bucket and checks the length of
 * the hash text. Its case 110 returns before fbusdr is called.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdq
    {
        internal static void vdmtdc(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Bounds the seed; every threshold and modulus below acts on this reduced value. A
            // zero divisor would throw.
            seed %= (ulong)fbusjz.bbmefm(777);

            var state = fbusjz.bbmefm(484);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(555);
                switch (state)
                {
                    case 111:
                        // If the reduced seed reaches this threshold, skipCheck ends this loop and
                        // also prevents the second loop from starting.
                        if (seed >= (ulong)fbusjz.bbmefm(778))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = 1;
                        }
                        break;

                    case 112:
                        // A remainder at or above the limit stops the loop without touching the
                        // seed. The second loop then runs on the reduced value.
                        if (seed % (ulong)fbusjz.bbmefm(779) >= (ulong)fbusjz.bbmefm(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 3;
                        }
                        break;

                    case 113:
                        state = fbusjz.bbmefm(0);
                        break;

                    case 114:
                        seed ^= (ulong)fbusjz.bbmefm(135);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(484);
                        break;
                }
            }

            if (!skipCheck)
            {
                // The bucket is fixed for the rest of the call, so every hash computed in the loop
                // below is the same.
                var bucket = seed % (ulong)fbusjz.bbmefm(617);
                var step = fbusjz.bbmefm(478);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(833);
                    switch (step)
                    {
                        case 107:
                            hash = bucket.ToString(fbusjy.bbmefj(30730)).GetHashCode();
                            step = 26;
                            break;

                        case 108:
                            // The hash text is 1 to 11 characters, for example "-12345" is 6, and
                            // the suffix length is added to it. hash is still 0 if case 107 has
                            // not yet run.
                            if ((hash.ToString() + fbusjy.bbmefj(30779)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(124);
                            }
                            break;

                        case 109:
                            step = 27;
                            break;

                        // Ends the call here, so fbusdr.efaudp and the rest of the chain are not
                        // reached.
                        case 110:
                            return;

                        default:
                            step = fbusjz.bbmefm(478);
                            break;
                    }
                }
            }

            fbusdr.efaudp(seed, key, reason);
        }

    }
}
