/*
 * Sixth link of the bool chain, leading to kxedtd.tjqvqu. A reduced seed below a table threshold
 * may be XOR-masked and then drives a two-level loop over the formatted remainder. The loop either
 * forwards, returns whether table entry 0 is nonzero, or advances step and dispatch. A reduced
 * seed at or above the threshold forwards at once.
 */
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedtc
    {
        internal static bool okfduq(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(499);
            // Both sides are widened to decimal here, the exact common type for a ulong and an
            // int.
            if ((decimal)seed < kxeebk.xlhhvs(500))
            {
                if (seed % (ulong)kxeebk.xlhhvs(501) < (ulong)kxeebk.xlhhvs(502))
                    seed ^= (ulong)kxeebk.xlhhvs(503);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(504);

                int step = kxeebk.xlhhvy(11);
                // Dispatch starts at -4 and is XORed each pass. The restart case sets both
                // dispatch and step back to their start values.
                int dispatch = -4;
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(55);
                    switch (dispatch)
                    {
                        case -47:
                            switch (step)
                            {
                                case -37:
                                    // A forward here returns the rest of the chain's result as
                                    // this method's own.
                                    if ((text + kxeebj.xlhhvp(24761)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedtd.tjqvqu(seed, licenseKey, product);
                                    step = kxeebk.xlhhvy(8);
                                    break;
                                case -36:
                                    text = remainder.ToString(kxeebj.xlhhvp(24740));
                                    step = -11;
                                    break;
                                case -35:
                                    step = -13;
                                    break;
                                case -34:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    // Unmatched step values are sent to a dispatch value from
                                    // DataValidation.tafrfk, and continue skips the step XOR.
                                    dispatch = DataValidation.tafrfk(14);
                                    continue;
                            }
                            break;
                        case -46:
                            step = kxeebk.xlhhvy(11);
                            dispatch = -4;
                            continue;
                        case -45:
                            dispatch = -5;
                            continue;
                        case -44:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvy(6);
                            continue;
                    }

                    // This runs after a break in the step cases or in the plain break case, moving
                    // step to its next case.
                    step ^= kxeebk.xlhhvs(57);
                    dispatch = kxeebk.xlhhvy(6);
                }
            }

            return kxedtd.tjqvqu(seed, licenseKey, product);
        }
    }
}
