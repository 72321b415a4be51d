/*
 * First link of a void chain that thpden starts. It reduces the seed and runs a three-way state
 * loop: hand over at once, XOR-scramble the seed, or neither. Unless the call was handed over, a
 * second loop hashes the seed's remainder and, depending on the character count, either returns
 * and so ends the whole chain, or hands over to thpdep.kfujhy. The method produces no value. What
 * it decides is whether the next link runs, and with which seed.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdeo
    {
        internal static void wtntgc(ulong seed, string key, thpdiz context)
        {
            // Left at 0 unless the hashing case runs before the length test.
            var hash = 0;
            // A zero modulus from the lookup throws DivideByZeroException.
            seed %= (ulong)(thpdkw.nixbtq(777));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(7);
            while (true)
            {
                state ^= thpdkw.nixbtq(1097);
                switch (state)
                {
                    case 141:
                        state = 6;
                        continue;
                    case 142:
                        // Breaking out here skips both flags, so the seed goes into phase two
                        // without being XORed.
                        if (seed % (ulong)(thpdkw.nixbtq(276)) >= (ulong)(thpdkw.nixbtq(7))) break;
                        state = 27;
                        continue;
                    case 143:
                        // A seed at or above the bound bypasses hashing and moves on unchanged.
                        if (seed >= (ulong)(thpdkw.nixbtq(778))) { handOver = true; break; }
                        state = 5;
                        continue;
                    case 144:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(7);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                // The XOR-scrambled seed is both hashed and passed on to thpdep.
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(779);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(780));

                state = thpdkw.nixbtq(124);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(90);
                    switch (state)
                    {
                        case 150:
                            state = thpdkw.nixbtq(1036);
                            continue;
                        case 151:
                            // Formats remainder with a looked-up format string before hashing it.
                            hash = remainder.ToString(thpdkv.nixbtn(20198)).GetHashCode();
                            state = 23;
                            continue;
                        case 152:
                            // Adding an int to a string concatenates its decimal text. For
                            // example, hash -7 contributes the two characters "-7".
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20196)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = 22;
                            continue;
                        // This return stops the chain: no later link runs for this call.
                        case 153: return;
                        default:
                            state = thpdkw.nixbtq(124);
                            continue;
                    }
                }
            }
            // Reached by either hand-over route.
            thpdep.kfujhy(seed, key, context);
        }
    }
}
