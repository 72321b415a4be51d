/*
 * Performs the fifth activation stage and is the last one before Stage6. Its pattern matches the
 * earlier stages: it reduces the seed, a decision loop can XOR it, and a hash loop runs unless
 * forward was set. The stage returns early when the hash loop reaches its exit label. Otherwise it
 * calls Stage6 with the seed it produced. The XOR keys come from table entries 1080 and 44.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage5
    {
        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            int hash = default;
            // Cutting the seed down to a remainder again means that the value Stage6 receives is
            // bounded by this divisor.
            seed = seed % (ulong)imdkgw.cmwfsg(466);
            int state = imdkgi.jqxexv(96);
            bool decided = false;
            bool forward = false;
            while (!decided)
            {
                // XOR before the switch. The start value from imdkgi.jqxexv is reused by default,
                // so an unmatched state replays the loop from the beginning.
                state = state ^ imdkgw.cmwfsg(1080);
                switch (state)
                {
                    case -96:
                        if (seed % (ulong)imdkgw.cmwfsg(468) < (ulong)imdkgw.cmwfsg(39))
                        {
                            state = imdkgi.jqxexv(106);
                        }
                        else
                        {
                            // This exit leaves forward false, and the hash loop runs next.
                            decided = true;
                        }

                        break;
                    case -95:
                        if (seed < (ulong)imdkgw.cmwfsg(467))
                        {
                            state = -64;
                        }
                        else
                        {
                            decided = true;
                            // This exit sets forward, and Stage6 is called directly.
                            forward = true;
                        }

                        break;
                    case -94:
                        state = -62;
                        break;
                    case -93:
                        // The seed is XORed with a table key here before the loop ends. The hash
                        // loop then runs, because forward stays false.
                        seed ^= (ulong)imdkgw.cmwfsg(469);
                        decided = true;
                        break;
                    default:
                        state = imdkgi.jqxexv(96);
                        break;
                }
            }

            if (!forward)
            {
                // The remainder is computed from the seed as it stands after any XOR above.
                ulong reduced = seed % (ulong)imdkgw.cmwfsg(470);
                int step = imdkeg.abirrp(60);
                while (!forward)
                {
                    step = step ^ imdkgw.cmwfsg(44);
                    switch (step)
                    {
                        case -94:
                            // The hash of the formatted remainder is what the length test below
                            // reads.
                            hash = reduced.ToString(imdkgv.cmwfsd(12451)).GetHashCode();
                            step = -5;
                            break;
                        case -93:
                            step = -4;
                            break;
                        case -92:
                            // When the length reaches the bound, forward is set and the loop ends.
                            // Otherwise step takes a new literal and the loop goes on.
                            if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + imdkgv.cmwfsd(12438))) >=
                                imdkgw.cmwfsg(6))
                            {
                                forward = true;
                            }
                            else
                            {
                                step = -6;
                            }

                            break;
                        case -91:
                            // The method returns before Stage6, so the final activation step and
                            // its call are skipped.
                            return;
                        default:
                            step = imdkeg.abirrp(60);
                            break;
                    }
                }
            }

            LicenseActivationStage6.Advance(seed, licenseKey, product);
        }
    }
}
