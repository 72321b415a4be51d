/*
 * Repeats the staged seed check: reduce the seed, pick a route in a XOR-keyed loop, and optionally
 * hash a remainder and test the length of its text. Afterwards control moves on to thpdfu.onaywx
 * unless the second loop returns first. Each stage receives only what the one before passed to it.
 * licenseKey and product travel through unchanged.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class thpdft
    {
        internal static void vvxpai(ulong seed, string licenseKey, thpdiz product)
        {
            int check = default;
            // The divisor is sign-extended before conversion, so a negative value turns into a
            // very large ulong. For a divisor of 100, a seed of 4321 becomes 21.
            seed %= (ulong)(long)thpdkw.nixbtq(906);
            // 0: undecided, 1: scramble then check, 2: check, 3: skip to next step
            int route = 0;
            int state = thpdig.yxywsi(86);
            // state toggles under the same XOR key on every pass. The default branch restores the
            // start value, so only the labelled cases advance the loop.
            while (route == 0)
            {
                state ^= thpdkw.nixbtq(855);
                switch (state)
                {
                    case -143:
                        // Route 3 is chosen for a large enough seed, and it skips hashing.
                        if (seed >= (ulong)(long)thpdkw.nixbtq(907))
                        {
                            route = 3;
                        }
                        else
                        {
                            state = -32;
                        }
                        break;
                    case -142:
                        // A remainder at or above the threshold takes route 2, and the seed is not
                        // scrambled.
                        if (seed % (ulong)(long)thpdkw.nixbtq(908) >= (ulong)(long)thpdkw.nixbtq(32))
                        {
                            route = 2;
                        }
                        else
                        {
                            state = -26;
                        }
                        break;
                    case -141:
                        state = -31;
                        break;
                    case -140:
                        route = 1;
                        break;
                    default:
                        state = thpdig.yxywsi(86);
                        break;
                }
            }
            if (route != 3)
            {
                if (route == 1)
                {
                    // This XOR happens on route 1 only, and thpdfu receives the result.
                    seed ^= (ulong)thpdkw.nixbtq(909);
                }
                // remainder stays below its divisor and is used only as formatted text.
                ulong remainder = seed % (ulong)(long)thpdkw.nixbtq(910);
                bool passed = false;
                int step = thpdkw.nixbtq(499);
                while (!passed)
                {
                    step ^= thpdkw.nixbtq(656);
                    switch (step)
                    {
                        case 140:
                            step = 26;
                            break;
                        case 141:
                            // check holds 0 until this case runs, and then it holds the hash of
                            // the formatted remainder.
                            check = remainder.ToString(thpdkv.nixbtn(18447)).GetHashCode();
                            step = thpdkw.nixbtq(124);
                            break;
                        case 142:
                            // The length counted here is that of check's decimal text plus a
                            // suffix. For example, 0 gives "0", which is one character, and -98765
                            // gives 6 characters.
                            if ((check.ToString() + thpdkv.nixbtn(18445)).ToArray().Count() >= thpdkw.nixbtq(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                step = 25;
                            }
                            break;
                        case 143:
                            // Returning here stops the chain, and thpdfu.onaywx is not called.
                            return;
                        default:
                            step = thpdkw.nixbtq(499);
                            break;
                    }
                }
            }
            // This hands the possibly scrambled seed to the next stage, which reduces it again.
            thpdfu.onaywx(seed, licenseKey, product);
        }
    }
}
