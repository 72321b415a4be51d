/*
 * Carries the seed, key and product from Stage2 to Stage4, using the same two-loop pattern as the
 * stages before it. The seed is first reduced. The decision loop may XOR the seed or set forward.
 * Without forward, the hash loop must set forward to reach Stage4, or it returns and ends the
 * chain here. This stage XORs its states with table entries of its own and starts from values
 * given by imdkgi.jqxexv and imdkeg.abirrp.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage3
    {
        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            int hash = default;
            // This modulo keeps the seed under this stage's divisor. Later tests in this stage
            // compare only that remainder.
            seed = seed % (ulong)imdkgw.cmwfsg(457);
            int state = imdkgi.jqxexv(88);
            bool decided = false;
            bool forward = false;
            while (!decided)
            {
                // Here the case labels are negative, so the start value and the XOR key must
                // combine to one of them. If they do not, default loops back to the start.
                state = state ^ imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -88:
                        if (seed % (ulong)imdkgw.cmwfsg(459) < (ulong)imdkgw.cmwfsg(7))
                        {
                            state = -53;
                        }
                        else
                        {
                            // This branch finishes the first loop without setting forward, which
                            // leads into the hash block.
                            decided = true;
                        }

                        break;
                    case -87:
                        state = -55;
                        break;
                    case -86:
                        if (seed < (ulong)imdkgw.cmwfsg(458))
                        {
                            state = -56;
                        }
                        else
                        {
                            decided = true;
                            // This branch finishes with forward set, so control jumps to the
                            // Stage4 call.
                            forward = true;
                        }

                        break;
                    case -85:
                        // This branch changes the seed and then ends the loop. With forward still
                        // false, the hash block runs on the changed seed.
                        seed ^= (ulong)imdkgw.cmwfsg(460);
                        decided = true;
                        break;
                    default:
                        state = imdkgi.jqxexv(88);
                        break;
                }
            }

            if (!forward)
            {
                ulong reduced = seed % (ulong)imdkgw.cmwfsg(461);
                int step = imdkeg.abirrp(66);
                while (!forward)
                {
                    step = step ^ imdkgw.cmwfsg(37);
                    switch (step)
                    {
                        case -90:
                            // The hash is recomputed from the remainder each time this label is
                            // reached. The next step comes from imdkex.qgkxlg.
                            hash = reduced.ToString(imdkgv.cmwfsd(12518)).GetHashCode();
                            step = imdkex.qgkxlg(73);
                            break;
                        case -89:
                            // The test uses the length of hash text plus a table string. It needs
                            // a length of at least the bound from entry 6 to pass.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + imdkgv.cmwfsd(12505))) >=
                                imdkgw.cmwfsg(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -9;
                            }

                            break;
                        case -88:
                            step = -10;
                            break;
                        case -87:
                            // Leaves without calling Stage4, so the chain stops at this stage.
                            return;
                        default:
                            step = imdkeg.abirrp(66);
                            break;
                    }
                }
            }

            // Stage4 gets the seed as this stage left it, reduced and possibly XORed.
            LicenseActivationStage4.Advance(seed, licenseKey, product);
        }
    }
}
