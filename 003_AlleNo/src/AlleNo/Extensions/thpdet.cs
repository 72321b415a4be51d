/*
 * Sixth void link. It reduces the seed, then phase one chooses immediate hand-over, XOR
 * scrambling, or neither. Phase two hashes the remainder and either returns, which stops the
 * chain, or hands over. Only the seed changes along the way. key and context reach thpdeu.jsvbor
 * as received.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdet
    {
        internal static void gsdiiy(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A looked-up modulus bounds the seed here. Zero would throw.
            seed %= (ulong)(thpdkw.nixbtq(795));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(0);
            while (true)
            {
                // If the state matches no case, default resets it to the start value before the
                // next XOR.
                state ^= thpdkw.nixbtq(1099);
                switch (state)
                {
                    case 140:
                        state = 1;
                        continue;
                    case 141:
                        // Seeds at or above the bound skip phase two.
                        if (seed >= (ulong)(thpdkw.nixbtq(796))) { handOver = true; break; }
                        state = 3;
                        continue;
                    case 142:
                        // A break here means no scramble and no hand-over.
                        if (seed % (ulong)(thpdkw.nixbtq(186)) >= (ulong)(thpdkw.nixbtq(7))) break;
                        state = 2;
                        continue;
                    case 143:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(0);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(797);
                // remainder is kept only for the hash.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(798));

                state = thpdkw.nixbtq(4);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1103);
                    switch (state)
                    {
                        case 148:
                            // Runs on hash 0 if it comes before hashing, which gives the
                            // one-character "0". A computed negative hash adds a minus sign to the
                            // count.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20315)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = 4;
                            continue;
                        case 149:
                            // Hashing depends on the looked-up format string.
                            hash = remainder.ToString(thpdkv.nixbtn(20322)).GetHashCode();
                            state = thpdkw.nixbtq(32);
                            continue;
                        case 150:
                            state = 5;
                            continue;
                        // Ends the chain without any further calls.
                        case 151: return;
                        default:
                            state = thpdkw.nixbtq(4);
                            continue;
                    }
                }
            }
            // Forwards the current seed.
            thpdeu.jsvbor(seed, key, context);
        }
    }
}
