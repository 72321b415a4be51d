/*
 * Is the first step of the boolean chain started by fhawmf. It reduces the seed. If the seed is at
 * or above a decimal bound, it goes straight to fhawmh.dnylwm. Otherwise the seed may be XORed and
 * a remainder is taken. Two nested state variables then run. The outer state is XORed with one
 * key, and its case 87 dispatches on an inner step that is XORed with another key. The inner steps
 * format the remainder, test a length and either forward to dnylwm or return a table-derived
 * boolean.
 */
using QGAJGEO;
using System.Linq;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmg
    {
        internal static bool vanjoy(ulong seed, string licenseKey, fhawpe product)
        {
            // Starts null. If the length test runs before the formatting step, null + suffix is
            // just the suffix, because string concatenation treats null as empty.
            string text = null;
            seed %= (ulong)fhawrd.mftaav(955);
            // Converts the reduced seed to decimal for an exact comparison with the table bound.
            if ((decimal)seed < new decimal(fhawrd.mftaav(525)))
            {
                if (seed % (ulong)fhawrd.mftaav(500) < (ulong)fhawrd.mftaav(568))
                    seed ^= (ulong)fhawrd.mftaav(956);
                ulong remainder = seed % (ulong)fhawrd.mftaav(957);
                // Two variables drive the loop. The outer state chooses between re-initialising,
                // dispatching on the inner step, or only XORing that step.
                int step = fhawde.egubfd(18), state = 12;
                while (true)
                {
                    state ^= fhawrd.mftaav(51);
                    switch (state)
                    {
                        case 86:
                            step = fhawde.egubfd(18);
                            state = 12;
                            // continue skips the state reassignment at the bottom of the loop, so
                            // the new outer value is XORed at the top unchanged.
                            continue;
                        case 87:
                            switch (step)
                            {
                                case -78:
                                    step = fhawop.cvoqcl(55);
                                    break;
                                case -77:
                                    text = remainder.ToString(fhawrc.mftaas(1892));
                                    step = -19;
                                    break;
                                case -76:
                                    if ((text + fhawrc.mftaas(1894)).ToArray().Count() >= fhawrd.mftaav(6))
                                        return fhawmh.dnylwm(seed, licenseKey, product);
                                    step = -20;
                                    break;
                                case -75:
                                    // Returns true exactly when the table value at index 0 is
                                    // nonzero. This is the only exit that gives a result without
                                    // calling dnylwm.
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    // An unrecognised step sets a table value as the outer state
                                    // and continues, so it also bypasses the reassignment at the
                                    // bottom.
                                    state = fhawrd.mftaav(6);
                                    continue;
                            }
                            step ^= fhawrd.mftaav(1085);
                            break;
                        case 88:
                            state = 13;
                            continue;
                        case 89:
                            step ^= fhawrd.mftaav(1085);
                            break;
                    }
                    // Reached after the inner switch breaks, after case 89, or when the outer
                    // value matches no case, because the outer switch has no default.
                    state = fhawrd.mftaav(5);
                }
            }
            // Seeds at or above the bound, and any path in the loop that forwards, end up in
            // dnylwm with the possibly scrambled seed.
            return fhawmh.dnylwm(seed, licenseKey, product);
        }
    }
}
