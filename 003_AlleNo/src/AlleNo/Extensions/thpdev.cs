/*
 * Eighth void link. Phase one reduces the seed and picks immediate hand-over, XOR scrambling, or
 * neither. Phase two hashes the remainder, then either returns or hands over depending on the
 * character count. If it returns, no later link runs. Otherwise thpdew.ninjow gets the seed along
 * with key and context as received.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdev
    {
        internal static void bnmidr(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A zero looked-up modulus throws.
            seed %= (ulong)(thpdkw.nixbtq(803));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(4);
            while (true)
            {
                // The XOR key is fixed per loop, and default resets to the start state.
                state ^= thpdkw.nixbtq(1101);
                switch (state)
                {
                    case 151:
                        // A seed at or above the bound goes on without hashing.
                        if (seed >= (ulong)(thpdkw.nixbtq(804))) { handOver = true; break; }
                        state = thpdkw.nixbtq(38);
                        continue;
                    case 152:
                        // Leaves with neither flag set.
                        if (seed % (ulong)(thpdkw.nixbtq(341)) >= (ulong)(thpdkw.nixbtq(4))) break;
                        state = 11;
                        continue;
                    case 153:
                        state = 8;
                        continue;
                    case 154:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(4);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(805);
                // The remainder affects only the hash text.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(806));

                state = thpdkw.nixbtw(121);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1096);
                    switch (state)
                    {
                        case -143:
                            // The looked-up format string decides which hash is produced.
                            hash = remainder.ToString(thpdkv.nixbtn(20351)).GetHashCode();
                            state = -6;
                            continue;
                        case -142:
                            // If this runs before hashing, hash is 0, giving "0". A hash like 1000
                            // gives four characters before the suffix.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20349)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -4;
                            continue;
                        case -141:
                            // Sets the next state from IronXL.WorkBook.sccrqp before continuing.
                            state = IronXL.WorkBook.sccrqp(76);
                            continue;
                        // Returns without calling the next link.
                        case -140: return;
                        default:
                            state = thpdkw.nixbtw(121);
                            continue;
                    }
                }
            }
            // Forwards the current seed.
            thpdew.ninjow(seed, key, context);
        }
    }
}
