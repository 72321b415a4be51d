/*
 * Handles the last XOR-routed seed stage before the final gate. The seed is reduced and picks a
 * route in a XOR-keyed loop. On routes 1 and 2 the remainder is hashed and a text length is
 * tested, and route 1 scrambles the seed first. Without an early return, the stage calls
 * thpdgf.bntgwk, passing the key and product unchanged.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdge
    {
        internal static void ookcsh(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // A nonzero divisor leaves the seed below it. For example, 9999 becomes 99 with a
            // divisor of 100. A zero divisor throws DivideByZeroException.
            seed %= (ulong)(long)thpdkw.nixbtq(952);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(33);
            // The same key XORed twice cancels out. route is set only by the cases that end the
            // loop.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(996);
                switch (state)
                {
                    case 152:
                        state = 12;
                        break;
                    case 153:
                        // A seed at or above this bound takes route 3, and the check is skipped.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(953))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 14;
                        }
                        break;
                    case 154:
                        // A remainder at or above the threshold gives route 2, with no scramble.
                        if (seed % (ulong)(long)thpdkw.nixbtq(624) >= (ulong)(long)thpdkw.nixbtq(44))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(43);
                        }
                        break;
                    case 155:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(33);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Route 1 alone XORs the seed, and thpdgf then adds the current millisecond to
                    // it.
                    seed ^= (ulong)thpdkw.nixbtq(954);
                }
                // remainder stays below its divisor and is used only as formatted text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(955);
                bool passed = false;
                int step = thpdia.bevgxv(123);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(95);
                    switch (step)
                    {
                        case -152:
                            step = -26;
                            break;
                        case -151:
                            // When check is 0, it contributes one character. Meeting the threshold
                            // sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18727)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = thpdkw.nixbtw(114);
                            }
                            break;
                        case -150:
                            // This case sets check to the hash of the formatted remainder.
                            check = remainder.ToString(thpdkv.nixbtn(18734)).GetHashCode();
                            step = -25;
                            break;
                        case -149:
                            // This return exits before thpdgf.bntgwk, and the final gate is never
                            // reached.
                            return;
                        default:
                            step = thpdia.bevgxv(123);
                            break;
                    }
                }
            }
            // This passes the current seed to the gate that decides whether thpdhf.ytepsp runs.
            thpdgf.bntgwk(seed, licenseKey, product);
        }
    }
}
