/*
 * Bounds the seed, runs two switch loops over it, and unless a loop returns, forwards seed, key
 * and reason to fbusdq.vdmtdc. The first loop ends in one of three ways: it stops, it flags the
 * second loop to be skipped, or it XORs the seed. The second loop computes a bucket from the seed
 * and hashes its formatted text, then tests the length of that hash's text. Returning from the
 * second loop ends this call early, so fbusdq and every later link it would call are not reached.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdp
    {
        internal static void rupulq(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // The result is below the divisor and feeds every comparison that follows. A zero
            // divisor would throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(773);

            var state = fbusjg.aneguo(88);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(25);
                switch (state)
                {
                    case -118:
                        if (seed % (ulong)fbusjz.bbmefm(276) >= (ulong)fbusjz.bbmefm(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusiz.ppdfcp.qfdkqn(91);
                        }
                        break;

                    case -117:
                        // Reaching the threshold skips the second loop. The seed then goes to
                        // fbusdq changed only by the modulo above, because the XOR case also ends
                        // the loop.
                        if (seed >= (ulong)fbusjz.bbmefm(774))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = -27;
                        }
                        break;

                    case -116:
                        state = -29;
                        break;

                    case -115:
                        // The only change to the seed in the first loop. It ends the loop at once,
                        // so the seed is XORed at most once.
                        seed ^= (ulong)fbusjz.bbmefm(775);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjg.aneguo(88);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(776);
                var step = fbusht.brbipx(86);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(23);
                    switch (step)
                    {
                        case -116:
                            // ToArray().Count() counts UTF-16 characters. A hash of 0, the value
                            // before case -115 assigns it, gives "0", which is one character plus
                            // the suffix length.
                            if ((hash.ToString() + fbusjy.bbmefj(30823)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = -29;
                            }
                            break;

                        case -115:
                            // On .NET Core and later, string.GetHashCode differs between process
                            // runs, so this hash is not stable across restarts.
                            hash = bucket.ToString(fbusjy.bbmefj(30751)).GetHashCode();
                            step = fbusht.brbipx(82);
                            break;

                        case -114:
                            step = -30;
                            break;

                        case -113:
                            return;

                        default:
                            step = fbusht.brbipx(86);
                            break;
                    }
                }
            }

            fbusdq.vdmtdc(seed, key, reason);
        }

    }
}
