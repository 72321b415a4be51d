/*
 * Handles one stage of the chained seed checks. The seed is reduced, and a XOR-keyed loop derives
 * a route from it. Routes 1 and 2 hash a remainder and test a text length, and route 1 scrambles
 * the seed beforehand. Unless the check loop returns, the stage hands the seed, key and product to
 * thpdgb.exwebs, and the key and product are never examined here.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdga
    {
        internal static void cfvcpb(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // After this line the seed is smaller than a nonzero divisor. For example, 808 becomes
            // 8 with a divisor of 100.
            seed %= (ulong)(long)thpdkw.nixbtq(936);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(6);
            // XOR by the same key is its own inverse, so state flips between two values until a
            // case reassigns it.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(481);
                switch (state)
                {
                    case 147:
                        // A seed at or above this bound takes route 3, which skips the check
                        // block.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(937))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(7);
                        }
                        break;
                    case 148:
                        // A remainder at or above the threshold means route 2, with the seed left
                        // as it is.
                        if (seed % (ulong)(long)thpdkw.nixbtq(938) >= (ulong)(long)thpdkw.nixbtq(38))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = 6;
                        }
                        break;
                    case 149:
                        state = 5;
                        break;
                    case 150:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(6);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // This XOR runs only on route 1. The scrambled seed is then checked and
                    // forwarded.
                    seed ^= (ulong)thpdkw.nixbtq(939);
                }
                // remainder stays below its divisor and is used only as formatted text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(665);
                bool passed = false;
                int step = thpdkw.nixbtq(499);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(95);
                    switch (step)
                    {
                        case 147:
                            step = 29;
                            break;
                        case 148:
                            // While check is 0, its text "0" adds one character. The threshold
                            // decides whether passed is set.
                            if ((check.ToString() + thpdkv.nixbtn(18604)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 24;
                            }
                            break;
                        case 149:
                            // This case sets check to the hash of the formatted remainder.
                            check = remainder.ToString(thpdkv.nixbtn(18615)).GetHashCode();
                            step = thpdkw.nixbtq(59);
                            break;
                        case 150:
                            // This return exits the method, and thpdgb.exwebs is not called.
                            return;
                        default:
                            step = thpdkw.nixbtq(499);
                            break;
                    }
                }
            }
            // Route 3 and a passed check both forward the current seed here.
            thpdgb.exwebs(seed, licenseKey, product);
        }
    }
}
