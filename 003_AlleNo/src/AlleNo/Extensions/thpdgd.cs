/*
 * Applies another stage of seed checks in the chain. The seed is reduced, and a XOR-keyed loop
 * picks a route. A second loop may hash the remainder and compare the length of the text with a
 * threshold. Unless that loop returns, the stage calls thpdge.ookcsh with the seed and the
 * forwarded key and product, neither of which is read here.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdgd
    {
        internal static void iijvdq(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // After this line the seed is below the divisor. For example, 12345 with a divisor of
            // 1000 gives 345. The divisor is sign-extended from int.
            seed %= (ulong)(long)thpdkw.nixbtq(948);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdig.yxywsi(89);
            // XORing with the same key twice restores state. The default branch resets it, so only
            // the labelled cases reach a route.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(1102);
                switch (state)
                {
                    case -151:
                        // A remainder at or above the threshold selects route 2, and the seed is
                        // checked as it is.
                        if (seed % (ulong)(long)thpdkw.nixbtq(595) >= (ulong)(long)thpdkw.nixbtq(44))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = -7;
                        }
                        break;
                    case -150:
                        state = thpdko.xyhelc(104);
                        break;
                    case -149:
                        // A seed at or above this bound sets route 3 and skips the hash.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(949))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = -4;
                        }
                        break;
                    case -148:
                        route = 1;
                        break;
                    default:
                        state = thpdig.yxywsi(89);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // This XOR is applied on route 1 only, and its result also reaches thpdge.
                    seed ^= (ulong)thpdkw.nixbtq(950);
                }
                // remainder is below its nonzero divisor and is used only as text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(951);
                bool passed = false;
                int step = thpcxc.jqqmee(148);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(762);
                    switch (step)
                    {
                        case -138:
                            step = -18;
                            break;
                        case -137:
                            // The formatted remainder's hash replaces check's initial 0.
                            check = remainder.ToString(thpdkv.nixbtn(18693)).GetHashCode();
                            step = thpdig.yxywsi(92);
                            break;
                        case -136:
                            // For example, a check of -100 contributes 4 characters before the
                            // suffix. Reaching the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18699)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -31;
                            }
                            break;
                        case -135:
                            // Returning here ends the method without calling thpdge.ookcsh.
                            return;
                        default:
                            step = thpcxc.jqqmee(148);
                            break;
                    }
                }
            }
            // Both route 3 and a passed check lead here with the current seed.
            thpdge.ookcsh(seed, licenseKey, product);
        }
    }
}
