/*
 * Continues the chain with another seed stage. The seed is trimmed by a modulus and drives a
 * XOR-keyed loop to a route. Outside route 3, the remainder's text is hashed and a length is
 * compared with a threshold. If the check loop does not return, control goes on to thpdgc.rlmgxe
 * with the same key and product.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdgb
    {
        internal static void exwebs(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // With a nonzero divisor the seed drops below it. Sign extension turns an int of -2
            // into 18446744073709551614.
            seed %= (ulong)(long)thpdkw.nixbtq(940);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdkw.nixbtq(7);
            // The loop runs until a case sets route. The default branch restores the start value
            // of state.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(481);
                switch (state)
                {
                    case 148:
                        // A seed at or above this bound selects route 3, and the hash is skipped.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(941))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = thpdkw.nixbtq(4);
                        }
                        break;
                    case 149:
                        state = 5;
                        break;
                    case 150:
                        // A remainder at or above the threshold gives route 2, with no XOR on the
                        // seed.
                        if (seed % (ulong)(long)thpdkw.nixbtq(942) >= (ulong)(long)thpdkw.nixbtq(5))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = 7;
                        }
                        break;
                    case 151:
                        route = 1;
                        break;
                    default:
                        state = thpdkw.nixbtq(7);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // Route 1 alone XORs the seed, and this value reaches thpdgc.
                    seed ^= (ulong)thpdkw.nixbtq(943);
                }
                // remainder is below its nonzero divisor and is used only as text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(944);
                bool passed = false;
                int step = thpdia.bevgxv(119);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(762);
                    switch (step)
                    {
                        case -141:
                            // The formatted remainder's hash replaces check's default of 0.
                            check = remainder.ToString(thpdkv.nixbtn(18633)).GetHashCode();
                            step = thpdig.yxywsi(87);
                            break;
                        case -140:
                            step = -20;
                            break;
                        case -139:
                            // For example, check = 65536 contributes 5 characters before the
                            // suffix. Reaching the threshold sets passed.
                            if ((check.ToString() + thpdkv.nixbtn(18639)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = -18;
                            }
                            break;
                        case -138:
                            // Returning here means thpdgc.rlmgxe never runs for this call.
                            return;
                        default:
                            step = thpdia.bevgxv(119);
                            break;
                    }
                }
            }
            // The seed handed on is reduced here, and the next stage reduces it again.
            thpdgc.rlmgxe(seed, licenseKey, product);
        }
    }
}
