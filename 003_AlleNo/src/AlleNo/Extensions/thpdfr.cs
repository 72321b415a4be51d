/*
 * Applies one stage of a chain of seed checks. The seed is reduced and a route is chosen from it
 * in an XOR-keyed loop. On routes 1 and 2 the seed is hashed and tested, and route 1 first
 * scrambles the seed. The method then either returns early or hands the seed, the untouched key
 * and the product to thpdfs.rtdgbn. Nothing is kept between calls.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfr
    {
        internal static void vuvucf(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // After this line the seed is below the divisor, assuming the divisor is nonzero. A
            // negative int divisor would be sign-extended to a very large ulong value, for example
            // -2 becomes 18446744073709551614.
            seed %= (ulong)(long)thpdkw.nixbtq(897);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpcxc.jqqmee(151);
            // The default branch resets state to its starting value. As a result, only the
            // labelled cases move the loop toward setting route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1102);
                switch (state)
                {
                    case -137:
                        // Route 2 keeps the seed as it is and goes straight to the hash-and-length
                        // check.
                        if (seed % (ulong)(long)thpdkw.nixbtq(899) >= (ulong)(long)thpdkw.nixbtq(5))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = -17;
                        }
                        break;
                    case -136:
                        state = -19;
                        break;
                    case -135:
                        // A seed at or above this bound sets route 3, and the check block is
                        // skipped entirely.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(898))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = thpdkw.nixbtw(109);
                        }
                        break;
                    case -134:
                        route = 1;
                        break;
                    default:
                        state = thpcxc.jqqmee(151);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // This XOR only runs on route 1. It also changes the seed that thpdfs
                    // receives.
                    seed ^= (ulong)thpdkw.nixbtq(900);
                }
                // remainder is below its divisor, and it is used only through its formatted text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(855);
                bool passed = false;
                int step = thpdig.yxywsi(78);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(780);
                    switch (step)
                    {
                        case -150:
                            // check.ToString() of 0, the value before hashing, is "0", which is
                            // one character. A hash of -2147483648 gives 11 characters before the
                            // suffix is added.
                            if ((check.ToString() + thpdkv.nixbtn(18504)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -25;
                            }
                            break;
                        case -149:
                            // The hash of the formatted remainder becomes check. The test case
                            // reads it on a later pass.
                            check = remainder.ToString(thpdkv.nixbtn(18515)).GetHashCode();
                            step = -32;
                            break;
                        case -148:
                            step = thpdia.bevgxv(118);
                            break;
                        case -147:
                            // This return exits before thpdfs.rtdgbn, which ends the chain here.
                            return;
                        default:
                            step = thpdig.yxywsi(78);
                            break;
                    }
                }
            }
            // The seed here is either the reduced value or its XORed form, depending on the route.
            thpdfs.rtdgbn(seed, licenseKey, product);
        }
    }
}
