/*
 * Runs the first of six linked activation stages, each of which takes the same seed, license key
 * and product and calls the next. A first state loop ends in one of three ways: it goes straight
 * on, it goes on with a XOR-altered seed, or it goes on without setting forward. When forward is
 * not set, a second loop builds a hash from the seed, then either sets forward and reaches Stage2
 * or returns, so no later stage runs. Both loops XOR their state with a table value before each
 * switch, so the number a case assigns is not the label it reaches next.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage1
    {
        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            int hash = default;
            // The seed is cut to a remainder below the table divisor, so every comparison in this
            // stage works on that smaller value, and Stage2 receives it.
            seed = seed % (ulong)imdkgw.cmwfsg(447);
            int state = imdkgw.cmwfsg(6);
            bool decided = false;
            bool forward = false;
            while (!decided)
            {
                // The XOR comes before the switch, so the default branch, which restores the start
                // value, sends the next pass to the same label the first pass reached.
                state = state ^ imdkgw.cmwfsg(38);
                switch (state)
                {
                    case 93:
                        state = 1;
                        break;
                    case 94:
                        if (seed % (ulong)imdkgw.cmwfsg(449) < (ulong)imdkgw.cmwfsg(7))
                        {
                            state = 60;
                        }
                        else
                        {
                            // The loop ends with forward still false, so the hash loop below runs
                            // on the current seed.
                            decided = true;
                        }

                        break;
                    case 95:
                        if (seed < (ulong)imdkgw.cmwfsg(448))
                        {
                            state = imdkgw.cmwfsg(5);
                        }
                        else
                        {
                            decided = true;
                            // Setting forward here skips the hash loop, and the seed goes to
                            // Stage2 as reduced above.
                            forward = true;
                        }

                        break;
                    case 96:
                        // The seed is altered and the loop ends without forward, so the hash loop
                        // runs, and Stage2 receives the XORed seed.
                        seed ^= (ulong)imdkgw.cmwfsg(450);
                        decided = true;
                        break;
                    default:
                        state = imdkgw.cmwfsg(6);
                        break;
                }
            }

            if (!forward)
            {
                ulong reduced = seed % (ulong)imdkgw.cmwfsg(451);
                int step = imdkgw.cmwfsg(798);
                while (!forward)
                {
                    step = step ^ imdkgw.cmwfsg(512);
                    switch (step)
                    {
                        case 96:
                            step = 54;
                            break;
                        case 97:
                            // Counting the characters of a string gives its length. While hash
                            // still holds 0, the left part is "0", so the total is one more than
                            // the length of the appended string.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + imdkgv.cmwfsd(13097))) >=
                                imdkgw.cmwfsg(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = imdkgw.cmwfsg(1077);
                            }

                            break;
                        case 98:
                            // The remainder is formatted with a format string from the table, and
                            // the string's hash code is kept for the length test.
                            hash = reduced.ToString(imdkgv.cmwfsd(13056)).GetHashCode();
                            step = 55;
                            break;
                        case 99:
                            // Returning here ends this call. Stage2 and every stage after it are
                            // skipped.
                            return;
                        default:
                            step = imdkgw.cmwfsg(798);
                            break;
                    }
                }
            }

            // This line is reached when the first loop set forward, or when the length test set
            // it.
            LicenseActivationStage2.Advance(seed, licenseKey, product);
        }
    }
}
