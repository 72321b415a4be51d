/*
 * Performs another stage of the chained seed checks. The seed is reduced and then routes a
 * XOR-keyed loop. On routes other than 3 the remainder is hashed and a text length is tested, and
 * route 1 XORs the seed first. Without an early return from that loop, control passes to
 * thpdfy.nbthgp with the seed, key and product.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfx
    {
        internal static void ddmgcj(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // After this line the seed is below the divisor. For example, 2024 with a divisor of
            // 10 becomes 4. A divisor from a negative int is sign-extended first.
            seed %= (ulong)(long)thpdkw.nixbtq(923);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = IronXL.WorkBook.sccrqp(83);
            // XOR with the same key undoes itself, and the default branch resets state, so only
            // the labelled cases reach a route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(570);
                switch (state)
                {
                    case -140:
                        state = -14;
                        break;
                    case -139:
                        // A seed at or above this bound sets route 3 and bypasses the check.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(924))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = thpdig.yxywsi(94);
                        }
                        break;
                    case -138:
                        // A remainder at or above the threshold selects route 2, with the seed
                        // unscrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(925) >= (ulong)(long)thpdkw.nixbtq(44))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = -15;
                        }
                        break;
                    case -137:
                        route = 1;
                        break;
                    default:
                        state = IronXL.WorkBook.sccrqp(83);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // This XOR applies to route 1 only, and it also changes what thpdfy receives.
                    seed ^= (ulong)thpdkw.nixbtq(926);
                }
                // remainder is bounded by its nonzero divisor and is used only as text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(541);
                bool passed = false;
                int step = thpdkw.nixbtq(8);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(996);
                    switch (step)
                    {
                        case 143:
                            step = thpdkw.nixbtq(499);
                            break;
                        case 144:
                            // If check is still 0, its text "0" contributes one character.
                            // Reaching the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18513)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 6;
                            }
                            break;
                        case 145:
                            // check becomes the hash code of the remainder's formatted text.
                            check = remainder.ToString(thpdkv.nixbtn(18520)).GetHashCode();
                            step = 4;
                            break;
                        case 146:
                            // Returning here stops the chain before thpdfy.nbthgp.
                            return;
                        default:
                            step = thpdkw.nixbtq(8);
                            break;
                    }
                }
            }
            // The next stage receives this seed and applies its own modulus to it.
            thpdfy.nbthgp(seed, licenseKey, product);
        }
    }
}
