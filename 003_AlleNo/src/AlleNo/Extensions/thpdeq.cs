/*
 * Third void link. It reduces the seed, then runs a state loop that may hand over straight away,
 * mark the seed for XOR scrambling, or do neither. Unless the call was handed over, a second loop
 * hashes the remainder and then either returns, which ends the chain, or hands over. Both
 * hand-over routes call thpder.umprrt with the seed as it stands and with key and context
 * unchanged.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdeq
    {
        internal static void aipteg(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // Reduction by a looked-up modulus. A zero value throws.
            seed %= (ulong)(thpdkw.nixbtq(784));

            var handOver = false;
            var scramble = false;
            int state = thpdko.xyhelc(99);
            while (true)
            {
                // Each pass XORs the state with a looked-up key. States outside the cases are
                // reset by default.
                state ^= thpdkw.nixbtq(1103);
                switch (state)
                {
                    case -145:
                        // Large seeds skip phase two entirely.
                        if (seed >= (ulong)(thpdkw.nixbtq(785))) { handOver = true; break; }
                        state = -30;
                        continue;
                    case -144:
                        state = thpdig.yxywsi(86);
                        continue;
                    case -143:
                        // If this check breaks, phase two runs on the unscrambled seed.
                        if (seed % (ulong)(thpdkw.nixbtq(628)) >= (ulong)(thpdkw.nixbtq(7))) break;
                        state = -31;
                        continue;
                    case -142:
                        scramble = true;
                        break;
                    default:
                        state = thpdko.xyhelc(99);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(786);
                // remainder is local and affects only the hash text.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(511));

                state = thpdia.bevgxv(123);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(996);
                    switch (state)
                    {
                        case -144:
                            // The hash depends on the format string looked up for ToString.
                            hash = remainder.ToString(thpdkv.nixbtn(20246)).GetHashCode();
                            state = thpdia.bevgxv(118);
                            continue;
                        case -143:
                            state = -27;
                            continue;
                        case -142:
                            // On .NET Core and later, string hash codes are not stable between
                            // processes, so whether this threshold is met can vary from run to
                            // run.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20255)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -25;
                            continue;
                        // Stops the chain with no result.
                        case -141: return;
                        default:
                            state = thpdia.bevgxv(123);
                            continue;
                    }
                }
            }
            // Hands the current seed to the next link.
            thpder.umprrt(seed, key, context);
        }
    }
}
