/*
 * Runs one more stage of the seed checks. A modulus reduces the seed, and a XOR-keyed loop selects
 * a route. The check loop may hash the remainder's text and test its length. When that loop is not
 * left by return, the stage calls thpdga.cfvcpb with the seed and the unchanged key and product.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfz
    {
        internal static void yfhtyd(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // A nonzero divisor leaves the seed below it. For example, 31415 with a divisor of 100
            // gives 15. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(931);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(480);
            // The default branch resets state to its start value. Only the labelled cases can
            // assign route and end the loop.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1098);
                switch (state)
                {
                    case 145:
                        // Route 3 is taken at or above this bound, and the check is skipped.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(932))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 30;
                        }
                        break;
                    case 146:
                        // A remainder at or above the threshold gives route 2, and no scramble
                        // happens.
                        if (seed % (ulong)(long)thpdkw.nixbtq(933) >= (ulong)(long)thpdkw.nixbtq(38))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(124);
                        }
                        break;
                    case 147:
                        state = 31;
                        break;
                    case 148:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(480);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Route 1 alone XORs the seed, and thpdga receives that value.
                    seed ^= (ulong)thpdkw.nixbtq(934);
                }
                // remainder is below its divisor, assuming the divisor is nonzero.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(935);
                bool passed = false;
                int step = thpdig.yxywsi(80);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(1103);
                    switch (step)
                    {
                        case -140:
                            // check changes from 0 to the hash of the formatted remainder.
                            check = remainder.ToString(thpdkv.nixbtn(18578)).GetHashCode();
                            step = -27;
                            break;
                        case -139:
                            step = -26;
                            break;
                        case -138:
                            // For example, a check of -1 contributes 2 characters before the
                            // suffix. Reaching the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18576)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = thpdia.bevgxv(123);
                            }
                            break;
                        case -137:
                            // Returning here ends the chain without calling thpdga.cfvcpb.
                            return;
                        default:
                            step = thpdig.yxywsi(80);
                            break;
                    }
                }
            }
            // The reduced, possibly XORed seed moves on, and the next stage reduces it again.
            thpdga.cfvcpb(seed, licenseKey, product);
        }
    }
}
