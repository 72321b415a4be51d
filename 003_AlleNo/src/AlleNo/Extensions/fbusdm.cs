/*
 * Runs two switch-driven loops over a bounded seed, then hands the seed, key and reason to
 * fbusdn.ruirbf, whose result and message become this method's result. Each pass of a loop XORs
 * its state with a value from fbusjz.bbmefm. The matched case either moves on, stops the loop,
 * marks the second loop as skipped, or XORs the seed. When the second loop is not skipped, it
 * derives a bucket and a hash and may write message. It can also return bbmefm(0) != 0 directly,
 * without reaching fbusdn.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdm
    {
        internal static bool oxxxgg(ulong seed, string key, fbusic reason, out string message)
        {
            var hash = 0;
            var skipCheck = false;
            message = null;
            // Reduces the seed before any comparison, so later tests see a value below this
            // divisor. A zero divisor from fbusjz.bbmefm would throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(768);

            var state = fbusiz.ppdfcp.qfdkqn(99);
            var scrambling = true;
            while (scrambling)
            {
                // The case taken depends on the current state XORed with this value. An unmatched
                // result falls to default, which restores the starting value from
                // fbusiz.ppdfcp.qfdkqn.
                state ^= fbusjz.bbmefm(23);
                switch (state)
                {
                    case -107:
                        if (seed % (ulong)fbusjz.bbmefm(770) >= (ulong)fbusjz.bbmefm(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = -12;
                        }
                        break;

                    case -106:
                        // The int threshold is cast to ulong. In an unchecked context a negative
                        // value would wrap to a very large one, which the reduced seed could not
                        // reach.
                        if (seed >= (ulong)fbusjz.bbmefm(769))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjg.aneguo(87);
                        }
                        break;

                    case -105:
                        state = -5;
                        break;

                    case -104:
                        // This is the only case in the first loop that changes the seed. It also
                        // ends the loop, so the seed is XORed at most once here.
                        seed ^= (ulong)fbusjz.bbmefm(771);
                        scrambling = false;
                        break;

                    default:
                        state = fbusiz.ppdfcp.qfdkqn(99);
                        break;
                }
            }

            // skipCheck also serves as the exit flag of the loop below. Setting it in the first
            // loop therefore bypasses the second stage and goes straight to fbusdn.
            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(64);
                var step = fbusht.brbipx(82);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(1083);
                    switch (step)
                    {
                        case -118:
                            // ToArray().Count() is the character count of the joined text.
                            // hash.ToString() is 1 character for 0 and up to 11 for -2147483648.
                            // For example, -12345 contributes 6 characters before the suffix. If
                            // this case runs before the hash case, hash is still 0 and contributes
                            // 1.
                            if (string.Concat(hash.ToString(), fbusjy.bbmefj(31113)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = -27;
                            }
                            break;

                        case -117:
                            message = string.Format(fbusjy.bbmefj(31104), seed);
                            step = -29;
                            break;

                        case -116:
                            step = -30;
                            break;

                        case -115:
                            message.Substring(fbusjz.bbmefm(0), message.Length - fbusjz.bbmefm(1));
                            step = fbusht.brbipx(86);
                            break;

                        case -114:
                            // On .NET Core and later, string.GetHashCode is randomized per
                            // process. The same bucket can therefore give a different hash, and a
                            // different length above, on each run.
                            hash = bucket.ToString(fbusjy.bbmefj(31153)).GetHashCode();
                            step = -28;
                            break;

                        case -113:
                            return fbusjz.bbmefm(0) != 0;

                        default:
                            step = fbusht.brbipx(82);
                            break;
                    }
                }
            }

            return fbusdn.ruirbf(seed, key, reason, out message);
        }

    }
}
