/*
 * Runs the fourth activation stage, whose only way onward is a call to Stage5. It reduces the
 * seed, walks a decision loop that can XOR the seed, and may run a hash loop that either continues
 * or returns. Shared state lives only in the parameters: the seed travels by value, while the key
 * and the product pass through untouched to the final stage. Both loops are driven by XORing the
 * state with table values, so the labels come from combining literals with keys.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage4
    {
        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            int hash = default;
            // The seed is reduced again here, so it never exceeds this stage's divisor from this
            // point on.
            seed = seed % (ulong)imdkgw.cmwfsg(462);
            int state = imdkeg.abirrp(71);
            bool decided = false;
            bool forward = false;
            while (!decided)
            {
                // Each iteration XORs first and then switches. Literal assignments such as -15 or
                // -12 take effect only after the next XOR.
                state = state ^ imdkgw.cmwfsg(492);
                switch (state)
                {
                    case -93:
                        if (seed % (ulong)imdkgw.cmwfsg(464) < (ulong)imdkgw.cmwfsg(6))
                        {
                            state = -15;
                        }
                        else
                        {
                            // The loop is left undecided about forwarding, which means the hash
                            // check below must pass before Stage5 is called.
                            decided = true;
                        }

                        break;
                    case -92:
                        if (seed < (ulong)imdkgw.cmwfsg(463))
                        {
                            state = -12;
                        }
                        else
                        {
                            decided = true;
                            // Setting both flags skips the hash section.
                            forward = true;
                        }

                        break;
                    case -91:
                        state = imdkeg.abirrp(56);
                        break;
                    case -90:
                        // This branch XORs the seed with a table key and leaves the loop. The hash
                        // section still runs, because forward is false.
                        seed ^= (ulong)imdkgw.cmwfsg(465);
                        decided = true;
                        break;
                    default:
                        state = imdkeg.abirrp(71);
                        break;
                }
            }

            if (!forward)
            {
                // The divisor here differs in style from the other stages, but it works the same
                // way: the result is strictly below it.
                ulong reduced = seed % (ulong)imdkgw.cmwfsg(386);
                int step = imdkgw.cmwfsg(314);
                while (!forward)
                {
                    step = step ^ imdkgw.cmwfsg(512);
                    switch (step)
                    {
                        case 95:
                            step = 9;
                            break;
                        case 96:
                            // If the hash is still 0, its text is "0", adding one character to the
                            // appended table string before the length comparison.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + imdkgv.cmwfsd(12480))) >=
                                imdkgw.cmwfsg(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = 52;
                            }

                            break;
                        case 97:
                            // The remainder is converted with a table format, and its string hash
                            // replaces the running hash value.
                            hash = reduced.ToString(imdkgv.cmwfsd(12479)).GetHashCode();
                            step = imdkgw.cmwfsg(523);
                            break;
                        case 98:
                            // The chain stops here without reaching Stage5.
                            return;
                        default:
                            step = imdkgw.cmwfsg(314);
                            break;
                    }
                }
            }

            // The seed passed on is the remainder from this stage, possibly XORed.
            LicenseActivationStage5.Advance(seed, licenseKey, product);
        }
    }
}
