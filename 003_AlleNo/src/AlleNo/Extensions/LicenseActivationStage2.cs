/*
 * Runs the second activation stage. It follows the same plan as Stage1, but with its own divisors,
 * start states and XOR keys. The seed is reduced, and a first state loop then decides whether to
 * go on to Stage3 directly or through a hash loop. That hash loop can return instead, which leaves
 * Stage3 through Stage6 unrun. Each loop XORs its state before the switch, so the negative labels
 * are reached through literals that differ from them.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage2
    {
        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            int hash = default;
            // This reduction is separate from Stage1's: the incoming seed is already a remainder,
            // and here it is cut again by another table divisor.
            seed = seed % (ulong)imdkgw.cmwfsg(452);
            int state = imdkeg.abirrp(66);
            bool decided = false;
            bool forward = false;
            while (!decided)
            {
                // Each pass replaces state by state XOR a table key. When nothing matches, default
                // restores the start value, and the loop replays from its first label.
                state = state ^ imdkgw.cmwfsg(27);
                switch (state)
                {
                    case -95:
                        if (seed % (ulong)imdkgw.cmwfsg(454) < (ulong)imdkgw.cmwfsg(40))
                        {
                            state = -2;
                        }
                        else
                        {
                            // Exit without forward, so the block below runs before Stage3 is
                            // called.
                            decided = true;
                        }

                        break;
                    case -94:
                        if (seed < (ulong)imdkgw.cmwfsg(453))
                        {
                            state = -5;
                        }
                        else
                        {
                            decided = true;
                            // Forward is set together with decided, so the hash block is bypassed.
                            forward = true;
                        }

                        break;
                    case -93:
                        state = -7;
                        break;
                    case -92:
                        // Only this branch changes the seed's value apart from the reductions. The
                        // changed seed is what Stage3 receives.
                        seed ^= (ulong)imdkgw.cmwfsg(455);
                        decided = true;
                        break;
                    default:
                        state = imdkeg.abirrp(66);
                        break;
                }
            }

            if (!forward)
            {
                // The remainder is taken once, before the loop, so the hash is always built from
                // the seed as it stood when this block began.
                ulong reduced = seed % (ulong)imdkgw.cmwfsg(456);
                int step = imdkeg.abirrp(62);
                while (!forward)
                {
                    step = step ^ imdkgw.cmwfsg(492);
                    switch (step)
                    {
                        case -86:
                            // The string's length is compared with a table bound. Passing sets
                            // forward and ends the loop. Failing sends step to a literal that the
                            // next XOR turns into another label.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + imdkgv.cmwfsd(12539))) >=
                                imdkgw.cmwfsg(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -6;
                            }

                            break;
                        case -85:
                            step = -4;
                            break;
                        case -84:
                            // The hash is taken from the remainder's text under a table format
                            // string.
                            hash = reduced.ToString(imdkgv.cmwfsd(12514)).GetHashCode();
                            step = -3;
                            break;
                        case -83:
                            // An early exit. Nothing after this stage is called for this key and
                            // product.
                            return;
                        default:
                            step = imdkeg.abirrp(62);
                            break;
                    }
                }
            }

            LicenseActivationStage3.Advance(seed, licenseKey, product);
        }
    }
}
