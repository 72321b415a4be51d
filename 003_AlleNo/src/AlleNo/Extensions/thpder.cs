/*
 * Fourth void link. After reducing the seed, it runs a first state loop that hands over
 * immediately for seeds at or above a bound, marks the seed for XOR scrambling, or leaves it as
 * is. In the second phase it hashes the seed's remainder and measures the hash text, then either
 * returns, so no later link runs, or hands over to thpdes.iltjkw.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpder
    {
        internal static void umprrt(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // The modulus is looked up. A zero divisor raises DivideByZeroException.
            seed %= (ulong)(thpdkw.nixbtq(787));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(5);
            while (true)
            {
                // The same XOR key is applied every pass, so a start value that misses every case
                // keeps being reset and retried.
                state ^= thpdkw.nixbtq(1099);
                switch (state)
                {
                    case 142:
                        state = 3;
                        continue;
                    case 143:
                        // With handOver set, the seed goes to thpdes without hashing.
                        if (seed >= (ulong)(thpdkw.nixbtq(788))) { handOver = true; break; }
                        state = 29;
                        continue;
                    case 144:
                        // Break without flags: no scramble, no hand-over.
                        if (seed % (ulong)(thpdkw.nixbtq(789)) >= (ulong)(thpdkw.nixbtq(6))) break;
                        state = 28;
                        continue;
                    case 145:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(5);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(790);
                // Only the hash uses remainder.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(224));

                state = thpdkw.nixbtq(1036);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1097);
                    switch (state)
                    {
                        case 144:
                            // If this test runs before hashing, hash is still 0 and contributes
                            // the single character "0". A computed hash such as 2147483647
                            // contributes ten.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20279)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = 24;
                            continue;
                        case 145:
                            state = 26;
                            continue;
                        case 146:
                            // Hashes the formatted remainder, whose format comes from a lookup.
                            hash = remainder.ToString(thpdkv.nixbtn(20286)).GetHashCode();
                            state = thpdkw.nixbtq(499);
                            continue;
                        // The chain ends here for this call.
                        case 147: return;
                        default:
                            state = thpdkw.nixbtq(1036);
                            continue;
                    }
                }
            }
            // Passes on the possibly scrambled seed.
            thpdes.iltjkw(seed, key, context);
        }
    }
}
