/*
 * Eleventh void link. After reducing the seed, phase one chooses immediate hand-over, XOR
 * scrambling, or neither. Phase two hashes the remainder and, depending on the character count,
 * either returns or hands over. A return stops the chain. A hand-over calls thpdez.xmitgz with the
 * current seed and the unchanged key and context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class thpdey
    {
        internal static void ftcrnr(ulong seed, string key, thpdiz context)
        {
            var hash = 0;
            // A looked-up modulus of zero throws.
            seed %= (ulong)(thpdkw.nixbtq(815));

            var handOver = false;
            var scramble = false;
            int state = thpdkw.nixbtq(1);
            while (true)
            {
                // Unmatched states fall to default and restart from the start state.
                state ^= thpdkw.nixbtq(1104);
                switch (state)
                {
                    case 148:
                        state = 3;
                        continue;
                    case 149:
                        // When the modulo result reaches the threshold, the loop breaks with no
                        // flags set.
                        if (seed % (ulong)(thpdkw.nixbtq(17)) >= (ulong)(thpdkw.nixbtq(7))) break;
                        state = 0;
                        continue;
                    case 150:
                        // Seeds at or above the bound go straight to thpdez.
                        if (seed >= (ulong)(thpdkw.nixbtq(816))) { handOver = true; break; }
                        state = thpdkw.nixbtq(5);
                        continue;
                    case 151:
                        scramble = true;
                        break;
                    default:
                        state = thpdkw.nixbtq(1);
                        continue;
                }
                break;
            }

            if (!handOver)
            {
                if (scramble)
                    seed ^= (ulong)thpdkw.nixbtq(817);
                // remainder exists only for the hash.
                ulong remainder = seed % (ulong)(thpdkw.nixbtq(818));

                state = thpdig.yxywsi(77);
                while (!handOver)
                {
                    state ^= thpdkw.nixbtq(1097);
                    switch (state)
                    {
                        case -140:
                            // A hash of 99999 adds five characters, and -99999 adds six.
                            if (Enumerable.Count((hash + thpdkv.nixbtn(20401)).ToArray()) >= thpdkw.nixbtq(6)) { handOver = true; break; }
                            state = -4;
                            continue;
                        case -139:
                            state = -2;
                            continue;
                        case -138:
                            // The format string for remainder comes from a lookup.
                            hash = remainder.ToString(thpdkv.nixbtn(20408)).GetHashCode();
                            state = -1;
                            continue;
                        // Stops the chain with no further call.
                        case -137: return;
                        default:
                            state = thpdig.yxywsi(77);
                            continue;
                    }
                }
            }
            // Both hand-over routes end here.
            thpdez.xmitgz(seed, key, context);
        }
    }
}
