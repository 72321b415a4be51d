/*
 * Tenth void link. It reduces the seed, runs the three-way first loop (immediate hand-over,
 * scramble, or neither), and unless the call was handed over, hashes the remainder in a second
 * loop. That loop either returns, so no later link runs, or hands over to thpdey.ftcrnr with the
 * current seed and the unchanged key and context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdex
    {
        internal static void lpjmnw(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A zero modulus from the lookup would throw.
            seed %= (ulong)(thpdkw.nixbtq(811));

            var handOver = false;
            var scramble = false;
            int state = thpdig.yxywsi(86);
            while (true)
            {
                // The XOR key is the same as in the first loop of thpdew, but the start state
                // differs.
                state ^= thpdkw.nixbtq(1096);
                switch (state)
                {
                    case -149:
                        // The bound comes from a lookup shared with other code paths. Seeds at or
                        // above it skip phase two.
                        if (seed >= (ulong)(thpdkw.nixbtq(623))) { handOver = true; break; }
                        state = thpdia.bevgxv(123);
                        continue;
                    case -148:
                        // A break here means no scramble.
                        if (seed % (ulong)(thpdkw.nixbtq(812)) >= (ulong)(thpdkw.nixbtq(5))) break;
                        state = -26;
                        continue;
                    case -147:
                        state = -27;
                        continue;
                    case -146:
                        scramble = true;
                        break;
                    default:
                        state = thpdig.yxywsi(86);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(813);
                // Only the hash uses remainder.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(814));

                state = thpdkw.nixbtw(114);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(481);
                    switch (state)
                    {
                        case -140:
                            // If this test runs first, hash is 0 and counts as one character.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20386)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = thpdig.yxywsi(80);
                            continue;
                        case -139:
                            // The looked-up format controls what text is hashed.
                            hash = remainder.ToString(thpdkv.nixbtn(20394)).GetHashCode();
                            state = -28;
                            continue;
                        case -138:
                            state = -26;
                            continue;
                        // Early return: the chain stops.
                        case -137: return;
                        default:
                            state = thpdkw.nixbtw(114);
                            continue;
                    }
                }
            }
            // Forwards the seed.
            thpdey.ftcrnr(seed, key, context);
        }
    }
}
