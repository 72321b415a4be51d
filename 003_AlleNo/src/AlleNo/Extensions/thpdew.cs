/*
 * Ninth void link. It repeats the seed test: a reduction, a first loop that may hand over,
 * scramble, or do neither, and a hashing loop that may return early or hand over. Returning stops
 * the chain. Handing over calls thpdex.lpjmnw with the seed as it now stands. key and context are
 * never read here and are only passed along.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdew
    {
        internal static void ninjow(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // The modulus is looked up. Zero throws.
            seed %= (ulong)(thpdkw.nixbtq(807));

            var handOver = false;
            var scramble = false;
            int state = thpdig.yxywsi(78);
            while (true)
            {
                // The state is XORed every pass. Unmatched values restart from the start state.
                state ^= thpdkw.nixbtq(1096);
                switch (state)
                {
                    case -152:
                        // Breaking here leaves the seed unscrambled for phase two.
                        if (seed % (ulong)(thpdkw.nixbtq(558)) >= (ulong)(thpdkw.nixbtq(8))) break;
                        state = -29;
                        continue;
                    case -151:
                        // Hand-over skips hashing.
                        if (seed >= (ulong)(thpdkw.nixbtq(808))) { handOver = true; break; }
                        state = -32;
                        continue;
                    case -150:
                        state = thpdkw.nixbtw(109);
                        continue;
                    case -149:
                        scramble = true;
                        break;
                    default:
                        state = thpdig.yxywsi(78);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                // Scrambling changes the seed that later links receive.
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(809);
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(810));

                state = thpdkw.nixbtw(109);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1101);
                    switch (state)
                    {
                        case -141:
                            // The hash is taken from remainder formatted with a looked-up string.
                            hash = remainder.ToString(thpdkv.nixbtn(20364)).GetHashCode();
                            state = thpdkw.nixbtw(114);
                            continue;
                        case -140:
                            // The length of the hash digits plus the suffix is compared with the
                            // threshold. Concatenation writes the int in decimal, so -1 adds two
                            // characters.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20370)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -25;
                            continue;
                        case -139:
                            state = -28;
                            continue;
                        // Ends the chain for this call.
                        case -138: return;
                        default:
                            state = thpdkw.nixbtw(109);
                            continue;
                    }
                }
            }
            // Both hand-over paths arrive here.
            thpdex.lpjmnw(seed, key, context);
        }
    }
}
