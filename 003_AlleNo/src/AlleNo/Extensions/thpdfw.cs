/*
 * Carries the seed one stage further with the same scheme. A modulus trims the seed, and a
 * XOR-keyed loop picks one of three routes. A second loop may hash the remainder and compare a
 * text length with a threshold. The stage ends by calling thpdfx.ddmgcj with the seed and the
 * forwarded key and product, unless that loop returns first.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdfw
    {
        internal static void etaqso(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // A nonzero divisor leaves the seed below it. For example, 70007 becomes 7 when the
            // divisor is 1000. A zero divisor throws.
            seed %= (ulong)(long)thpdkw.nixbtq(918);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(46);
            // state is XORed with one key per pass, so with no reassignment it alternates between
            // two values. route is assigned only in the exit cases.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1096);
                switch (state)
                {
                    case 151:
                        state = 31;
                        break;
                    case 152:
                        // A seed at or above this bound takes route 3, straight past the check.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(919))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = 17;
                        }
                        break;
                    case 153:
                        // A remainder at or above the threshold gives route 2, which checks the
                        // seed as it is.
                        if (seed % (ulong)(long)thpdkw.nixbtq(920) >= (ulong)(long)thpdkw.nixbtq(6))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = 18;
                        }
                        break;
                    case 154:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(46);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Only route 1 XORs the seed. The XORed value is checked here and then sent
                    // on.
                    seed ^= (ulong)thpdkw.nixbtq(921);
                }
                // remainder is read only through the formatted text in the hash case.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(922);
                bool passed = false;
                int step = thpdkw.nixbtq(480);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(1098);
                    switch (step)
                    {
                        case 145:
                            // check starts at 0, and this case replaces it with the hash of the
                            // formatted remainder.
                            check = remainder.ToString(thpdkv.nixbtn(18499)).GetHashCode();
                            step = thpdkw.nixbtq(486);
                            break;
                        case 146:
                            // This counts check's digits, including a minus sign, plus a suffix.
                            // For example, -7 gives 2 characters before the suffix.
                            if ((check.ToString() + thpdkv.nixbtn(18497)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 24;
                            }
                            break;
                        case 147:
                            step = 31;
                            break;
                        case 148:
                            // This return ends the method without calling thpdfx.ddmgcj.
                            return;
                        default:
                            step = thpdkw.nixbtq(480);
                            break;
                    }
                }
            }
            // Route 3 and a passed check both reach this call with the current seed.
            thpdfx.ddmgcj(seed, licenseKey, product);
        }
    }
}
