/*
 * Runs the next link in the seed-check chain. It reduces the seed, routes through a XOR-keyed
 * loop, and on routes 1 and 2 hashes the remainder's text and checks its length. Route 1 XORs the
 * seed first. Without an early return, the stage calls thpdgd.iijvdq and forwards licenseKey and
 * product as received.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdgc
    {
        internal static void rlmgxe(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // A nonzero divisor bounds the seed. For example, 6006 becomes 6 with a divisor of
            // 1000. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(945);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(0);
            // state toggles under one XOR key per pass. Only the cases that set route end the
            // loop.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(996);
                switch (state)
                {
                    case 146:
                        // A remainder at or above the threshold takes route 2, and the seed is
                        // unscrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(485) >= (ulong)(long)thpdkw.nixbtq(8))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(1);
                        }
                        break;
                    case 147:
                        state = 7;
                        break;
                    case 148:
                        // A seed at or above this bound means route 3, and the check block is
                        // bypassed.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(946))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 6;
                        }
                        break;
                    case 149:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(0);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 reaches this XOR, and thpdgd gets the changed seed.
                    seed ^= (ulong)thpdkw.nixbtq(947);
                }
                // remainder stays below its divisor and is used only after formatting.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(294);
                bool passed = false;
                int step = thpdkw.nixbtw(109);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(1103);
                    switch (step)
                    {
                        case -145:
                            // If check is still 0, its text "0" is one character. Meeting the
                            // threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18667)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -31;
                            }
                            break;
                        case -144:
                            step = -29;
                            break;
                        case -143:
                            // check becomes the hash code of the remainder's formatted text.
                            check = remainder.ToString(thpdkv.nixbtn(18674)).GetHashCode();
                            step = -4;
                            break;
                        case -142:
                            // This return stops the chain before thpdgd.iijvdq.
                            return;
                        default:
                            step = thpdkw.nixbtw(109);
                            break;
                    }
                }
            }
            // The current seed, reduced and possibly XORed, moves to the next stage.
            thpdgd.iijvdq(seed, licenseKey, product);
        }
    }
}
