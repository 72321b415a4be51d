/*
 * Continues the seed-check chain. It reduces the seed, picks a route in a XOR-keyed loop, and on
 * routes 1 and 2 hashes a remainder and compares a text length with a threshold. If the second
 * loop does not return, the stage forwards to thpdfz.yfhtyd. Only the seed changes along the way,
 * while licenseKey and product pass through untouched.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfy
    {
        internal static void nbthgp(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // With a nonzero divisor the seed falls below it. The (ulong)(long) cast sign-extends,
            // so -1 becomes 18446744073709551615.
            seed %= (ulong)(long)thpdkw.nixbtq(927);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(38);
            // Each pass applies the same XOR key to state. The loop stops only when one of the
            // cases sets route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(762);
                switch (state)
                {
                    case 143:
                        state = 23;
                        break;
                    case 144:
                        // A remainder at or above the threshold takes route 2, and the seed is
                        // checked unscrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(286) >= (ulong)(long)thpdkw.nixbtq(34))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(34);
                        }
                        break;
                    case 145:
                        // A seed at or above this bound sets route 3, and hashing is skipped.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(928))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 8;
                        }
                        break;
                    case 146:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(38);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 performs this XOR, and the changed seed goes on to thpdfz.
                    seed ^= (ulong)thpdkw.nixbtq(929);
                }
                // remainder lies below its divisor and is used only after formatting.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(930);
                bool passed = false;
                int step = thpdkw.nixbtq(486);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(1096);
                    switch (step)
                    {
                        case 150:
                            // The hash of the formatted remainder overwrites check's initial 0.
                            check = remainder.ToString(thpdkv.nixbtn(18547)).GetHashCode();
                            step = 31;
                            break;
                        case 151:
                            // The count covers check's decimal text plus a suffix. For example,
                            // 4096 gives 4 characters. Meeting the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18545)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = thpdkw.nixbtq(47);
                            }
                            break;
                        case 152:
                            step = 16;
                            break;
                        case 153:
                            // This return exits before thpdfz.yfhtyd, so the remaining stages do
                            // not run.
                            return;
                        default:
                            step = thpdkw.nixbtq(486);
                            break;
                    }
                }
            }
            // This passes the current seed along, either reduced or reduced and then XORed.
            thpdfz.yfhtyd(seed, licenseKey, product);
        }
    }
}
