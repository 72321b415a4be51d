/*
 * Follows the chain's two-loop pattern over a bounded seed and then passes seed, key and reason to
 * fbusdw.nckeci. The first loop starts at bbmefm(7) and is XORed with bbmefm(26) on each pass. It
 * can stop after a remainder check, skip the second loop once the seed reaches a threshold, or XOR
 * the seed with bbmefm(797) and stop. The second loop starts from IronXL.RangeRow.jjcrjz(67). It
 * hashes a formatted bucket and tests the length of the hash text, and case -114 returns before
 * fbusdw is reached.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdv
    {
        internal static void dkncdb(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Limits the seed to below this divisor. A zero divisor would throw
            // DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(795);

            var state = fbusjz.bbmefm(7);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(26);
                switch (state)
                {
                    case 110:
                        // The remainder test leaves the seed unchanged when it stops the loop.
                        // Otherwise the state moves to another case.
                        if (seed % (ulong)fbusjz.bbmefm(9) >= (ulong)fbusjz.bbmefm(4))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = 5;
                        }
                        break;

                    case 111:
                        state = fbusjz.bbmefm(496);
                        break;

                    case 112:
                        // Reaching the threshold sends the seed to fbusdw without the second loop
                        // and without the XOR.
                        if (seed >= (ulong)fbusjz.bbmefm(796))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = 26;
                        }
                        break;

                    case 113:
                        seed ^= (ulong)fbusjz.bbmefm(797);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(7);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(798);
                var step = IronXL.RangeRow.jjcrjz(67);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(1018);
                    switch (step)
                    {
                        case -117:
                            // On .NET Core and later, string.GetHashCode is randomized per
                            // process, so the length checked below may change between runs.
                            hash = bucket.ToString(fbusjy.bbmefj(30848)).GetHashCode();
                            step = -8;
                            break;

                        case -116:
                            step = -7;
                            break;

                        case -115:
                            // The hash text ranges from 1 to 11 characters. For example,
                            // -2147483648 gives 11, and the suffix length is added to that.
                            if ((hash.ToString() + fbusjy.bbmefj(30905)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusht.brbipx(84);
                            }
                            break;

                        case -114:
                            // Ends this call, so the remaining links of the chain are not run.
                            return;

                        default:
                            step = IronXL.RangeRow.jjcrjz(67);
                            break;
                    }
                }
            }

            fbusdw.nckeci(seed, key, reason);
        }
    }
}
