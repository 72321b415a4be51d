/*
 * Forms one link of the seed-check chain. The reduced seed chooses a route in a XOR-keyed loop.
 * Routes other than 3 hash the remainder's text and compare a length with a threshold, and route 1
 * XORs the seed first. If the second loop does not return, the stage calls thpdfv.xsnobo with the
 * seed and the forwarded key and product.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfu
    {
        internal static void onaywx(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // With a nonzero divisor the seed falls below it. For example, 55555 becomes 55 when
            // the divisor is 500. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(911);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(499);
            // The same key XORed twice restores state. The loop ends only when a case assigns
            // route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(90);
                switch (state)
                {
                    case 147:
                        state = thpdkw.nixbtq(1064);
                        break;
                    case 148:
                        // A seed at or above this bound goes to route 3 and skips the check block.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(336))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 26;
                        }
                        break;
                    case 149:
                        // A remainder at or above the threshold selects route 2, and the seed is
                        // left unscrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(912) >= (ulong)(long)thpdkw.nixbtq(5))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = 25;
                        }
                        break;
                    case 150:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(499);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 applies this XOR, and the changed seed is forwarded to thpdfv.
                    seed ^= (ulong)thpdkw.nixbtq(913);
                }
                // The int divisor is sign-extended, so remainder is bounded by that ulong value.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(177);
                bool passed = false;
                int step = thpdkw.nixbtq(47);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(1096);
                    switch (step)
                    {
                        case 151:
                            step = thpdkw.nixbtq(657);
                            break;
                        case 152:
                            // Until the hash case runs, check is 0, and "0" adds one character.
                            // Meeting the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18460)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 18;
                            }
                            break;
                        case 153:
                            // check becomes the hash of the remainder formatted with a format
                            // string.
                            check = remainder.ToString(thpdkv.nixbtn(18470)).GetHashCode();
                            step = 16;
                            break;
                        case 154:
                            // This return exits before thpdfv.xsnobo, so later stages do not run.
                            return;
                        default:
                            step = thpdkw.nixbtq(47);
                            break;
                    }
                }
            }
            // Route 3, or a passed check, leads to this call with the current seed.
            thpdfv.xsnobo(seed, licenseKey, product);
        }
    }
}
