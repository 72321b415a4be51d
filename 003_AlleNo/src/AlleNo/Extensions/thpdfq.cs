/*
 * Reduces the seed, runs one XOR-driven loop that picks a route from the seed, then a second loop
 * that may hash the seed and test the result, and finally passes the seed on to thpdfr.vuvucf.
 * That next method repeats the same pattern. licenseKey and product are never read here and are
 * only forwarded. A return inside the second loop ends the chain at this stage.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfq
    {
        internal static void xqjagb(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // The (ulong)(long) cast sign-extends the int, so -1 would become
            // 18446744073709551615. With a nonzero divisor the seed ends up below it, for example
            // 123456 becomes 456 when the divisor is 1000. A zero divisor throws
            // DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(893);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(5);
            // Each pass XORs state with the same key, so two passes with no reassignment bring it
            // back to where it started. The loop ends only when one of the cases sets route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1104);
                switch (state)
                {
                    case 147:
                        state = 4;
                        break;
                    case 148:
                        // When the remainder reaches the threshold, route 2 is taken and the seed
                        // goes into the check unscrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(895) >= (ulong)(long)thpdkw.nixbtq(7))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = 1;
                        }
                        break;
                    case 149:
                        // A reduced seed at or above this bound takes route 3, which skips the
                        // whole check block.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(894))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 3;
                        }
                        break;
                    case 150:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(5);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 changes the seed here, and thpdfr receives this XORed value.
                    seed ^= (ulong)thpdkw.nixbtq(896);
                }
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(193);
                bool passed = false;
                int step = thpdig.yxywsi(80);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(855);
                    switch (step)
                    {
                        case -140:
                            step = -26;
                            break;
                        case -139:
                            // This replaces check's default of 0. If this case is never reached,
                            // the length test below works with the text "0".
                            check = remainder.ToString(thpdkv.nixbtn(18490)).GetHashCode();
                            step = thpdia.bevgxv(123);
                            break;
                        case -138:
                            // This counts the characters of check's decimal text plus a suffix.
                            // For example, check = -12345 contributes 6 characters. Reaching the
                            // threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18488)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -27;
                            }
                            break;
                        case -137:
                            // Returning leaves the method, so thpdfr.vuvucf is not called.
                            return;
                        default:
                            step = thpdig.yxywsi(80);
                            break;
                    }
                }
            }
            // Reached on route 3, or once passed is set. The next stage reduces this seed again by
            // its own divisor.
            thpdfr.vuvucf(seed, licenseKey, product);
        }
    }
}
