/*
 * Bounds the seed, runs two switch loops over it, and unless the second loop returns, passes seed,
 * key and reason on to fbusea.nhcpec. The first loop starts at bbmefm(124) and XORs with
 * bbmefm(1083) on each pass. It stops on a remainder test, skips the second loop once the seed
 * reaches a threshold, or XORs the seed with bbmefm(813) once and stops. The second loop hashes a
 * formatted bucket and compares the length of the hash text. Case 112 returns before fbusea.
 */
#pragma warning disable
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fbusdz
    {
        internal static void hqhunk(ulong seed, string key, fbusic reason)
        {
            var hash = 0;
            var skipCheck = false;
            // Reduces the seed so every later test works on a bounded value. A zero divisor would
            // throw DivideByZeroException.
            seed %= (ulong)fbusjz.bbmefm(811);

            var state = fbusjz.bbmefm(124);
            var scrambling = true;
            while (scrambling)
            {
                state ^= fbusjz.bbmefm(1083);
                switch (state)
                {
                    case 116:
                        // A small modulus from bbmefm(18) is used here. A remainder at or above
                        // the limit stops the loop, leaving the seed unchanged.
                        if (seed % (ulong)fbusjz.bbmefm(18) >= (ulong)fbusjz.bbmefm(7))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            state = fbusjz.bbmefm(1031);
                        }
                        break;

                    case 117:
                        state = 27;
                        break;

                    case 118:
                        // Reaching this threshold sends the seed on to fbusea without hashing and
                        // without the XOR.
                        if (seed >= (ulong)fbusjz.bbmefm(812))
                        {
                            skipCheck = true;
                            scrambling = false;
                        }
                        else
                        {
                            state = 26;
                        }
                        break;

                    case 119:
                        seed ^= (ulong)fbusjz.bbmefm(813);
                        scrambling = false;
                        break;

                    default:
                        state = fbusjz.bbmefm(124);
                        break;
                }
            }

            if (!skipCheck)
            {
                var bucket = seed % (ulong)fbusjz.bbmefm(814);
                var step = fbusjz.bbmefm(496);
                while (!skipCheck)
                {
                    step ^= fbusjz.bbmefm(26);
                    switch (step)
                    {
                        case 109:
                            step = 25;
                            break;

                        case 110:
                            // For a hash of 99999, this counts 5 characters plus the suffix. If it
                            // runs before case 111, hash is 0 and gives 1.
                            if ((hash.ToString() + fbusjy.bbmefj(30887)).ToArray().Count() >= fbusjz.bbmefm(6))
                            {
                                skipCheck = true;
                            }
                            else
                            {
                                step = fbusjz.bbmefm(7);
                            }
                            break;

                        case 111:
                            // On .NET Core and later, string hashes vary per process, so the
                            // outcome above can differ after a restart.
                            hash = bucket.ToString(fbusjy.bbmefj(32606)).GetHashCode();
                            step = 26;
                            break;

                        case 112:
                            // Ends the call before fbusea.nhcpec, so later links do not run.
                            return;

                        default:
                            step = fbusjz.bbmefm(496);
                            break;
                    }
                }
            }

            fbusea.nhcpec(seed, key, reason);
        }

    }
}
