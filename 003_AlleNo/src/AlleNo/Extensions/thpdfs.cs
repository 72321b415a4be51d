/*
 * Continues the chain with the same two-loop scheme. First the seed is cut down by a modulus and
 * steers a XOR-keyed loop into one of three routes. Then a second loop may hash the remainder and
 * compare a text length with a threshold. If that loop does not return, the seed, key and product
 * go on to thpdft.vvxpai, and the key and product are never inspected here.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfs
    {
        internal static void rtdgbn(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // With a nonzero divisor the seed becomes smaller than it. For example, 987654 with a
            // divisor of 1000 becomes 654. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(901);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = IronXL.WorkBook.sccrqp(88);
            // Because XOR by the same key undoes itself, state cycles unless a case assigns a new
            // value. route is set only in the cases that end the loop.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(780);
                switch (state)
                {
                    case -137:
                        state = -3;
                        break;
                    case -136:
                        // A seed at or above this bound sets route 3, which bypasses the check and
                        // goes directly to thpdft.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(902))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = -13;
                        }
                        break;
                    case -135:
                        // A remainder at or above the threshold means route 2, which checks
                        // without scrambling.
                        if (seed % (ulong)(long)thpdkw.nixbtq(903) >= (ulong)(long)thpdkw.nixbtq(38))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = thpdig.yxywsi(94);
                        }
                        break;
                    case -134:
                        route = 1;
                        break;
                    default:
                        state = IronXL.WorkBook.sccrqp(88);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 scrambles the seed, and thpdft gets the scrambled value.
                    seed ^= (ulong)thpdkw.nixbtq(904);
                }
                // The divisor reaches ulong through the same sign-extending cast, so remainder is
                // below it.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(905);
                bool passed = false;
                int step = thpdkw.nixbtq(7);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(90);
                    switch (step)
                    {
                        case 139:
                            // The formatted remainder's hash overwrites check's default of 0.
                            check = remainder.ToString(thpdkv.nixbtn(20473)).GetHashCode();
                            step = thpdkw.nixbtq(5);
                            break;
                        case 140:
                            step = 3;
                            break;
                        case 141:
                            // Reaching the threshold sets passed and leaves the loop. A check of
                            // 123 contributes 3 characters before the suffix.
                            if ((check.ToString() + thpdkv.nixbtn(20479)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 1;
                            }
                            break;
                        case 142:
                            // This return ends the method without calling thpdft.vvxpai.
                            return;
                        default:
                            step = thpdkw.nixbtq(7);
                            break;
                    }
                }
            }
            // All three routes that avoid the early return end up here with the current seed.
            thpdft.vvxpai(seed, licenseKey, product);
        }
    }
}
