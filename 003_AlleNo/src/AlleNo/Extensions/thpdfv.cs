/*
 * Runs the next stage of the seed checks. It reduces the seed, lets a XOR-keyed loop choose a
 * route from it, and on routes 1 and 2 hashes a remainder and tests the length of the text. The
 * method then continues to thpdfw.etaqso unless the second loop returns. licenseKey and product
 * are not read, only passed to the next stage.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfv
    {
        internal static void xsnobo(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // After this line the seed is below the divisor. Because of sign extension, an int of
            // -1 used as divisor would be 18446744073709551615.
            seed %= (ulong)(long)thpdkw.nixbtq(914);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdig.yxywsi(92);
            // Each pass XORs state with a fixed key. The default branch resets to the start value,
            // so only the labelled cases set route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1101);
                switch (state)
                {
                    case -143:
                        // Route 3 applies when the seed reaches this bound, and the hashing step
                        // is skipped.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(915))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = thpdig.yxywsi(86);
                        }
                        break;
                    case -142:
                        // A remainder at or above the threshold means route 2, with no scramble
                        // before the check.
                        if (seed % (ulong)(long)thpdkw.nixbtq(916) >= (ulong)(long)thpdkw.nixbtq(5))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = -27;
                        }
                        break;
                    case -141:
                        state = -30;
                        break;
                    case -140:
                        route = 1;
                        break;
                    default:
                        state = thpdig.yxywsi(92);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Route 1 alone scrambles the seed, and thpdfw receives the scrambled value.
                    seed ^= (ulong)thpdkw.nixbtq(917);
                }
                // remainder is below its divisor, provided the divisor is nonzero.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(9);
                bool passed = false;
                int step = thpdkw.nixbtw(121);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(90);
                    switch (step)
                    {
                        case -140:
                            step = -5;
                            break;
                        case -139:
                            // For example, a check of 2147483647 contributes 10 characters before
                            // the suffix. Reaching the threshold sets passed and ends the loop.
                            if ((check.ToString() + thpdkv.nixbtn(18477)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -8;
                            }
                            break;
                        case -138:
                            // The hash of the formatted remainder becomes check, replacing 0.
                            check = remainder.ToString(thpdkv.nixbtn(18484)).GetHashCode();
                            step = IronXL.WorkBook.sccrqp(74);
                            break;
                        case -137:
                            // Leaving here means thpdfw.etaqso is not called for this seed.
                            return;
                        default:
                            step = thpdkw.nixbtw(121);
                            break;
                    }
                }
            }
            // The seed passed on is reduced, and on route 1 it is also XORed.
            thpdfw.etaqso(seed, licenseKey, product);
        }
    }
}
