/*
 * Eighth link of the bool chain, leading to kxedtf.igsafl. The seed is reduced by a modulus. If it
 * is under a threshold, it may be XOR-masked, and a dispatch and step loop then formats the
 * remainder, measures the text plus a suffix, and forwards or returns a table-based value. Seeds
 * at or above the threshold go straight to the next step.
 */
using System.Linq;
using IronXL.DataValidations;

namespace AlleNo.Extensions
{
    internal static class kxedte
    {
        internal static bool fkoywi(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(510);
            // ulong and int cannot be compared with < directly, so both become decimal; a negative
            // threshold admits no seed.
            if ((decimal)seed < kxeebk.xlhhvs(511))
            {
                if (seed % (ulong)kxeebk.xlhhvs(512) < (ulong)kxeebk.xlhhvs(513))
                    seed ^= (ulong)kxeebk.xlhhvs(514);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(515);

                int step = kxeebk.xlhhvs(43);
                // Dispatch starts at -8 and is XORed with a fixed table entry on each pass, and
                // the restart case puts -8 back.
                int dispatch = -8;
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(57);
                    switch (dispatch)
                    {
                        case -45:
                            step = kxeebk.xlhhvs(43);
                            dispatch = -8;
                            continue;
                        case -44:
                            switch (step)
                            {
                                case 32:
                                    step = kxeebk.xlhhvs(33);
                                    break;
                                case 33:
                                    // If this runs before text is set, null concatenates as empty,
                                    // and only the suffix's characters count.
                                    if ((text + kxeebj.xlhhvp(24956)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedtf.igsafl(seed, licenseKey, product);
                                    step = 14;
                                    break;
                                case 34:
                                    text = remainder.ToString(kxeebj.xlhhvp(24939));
                                    step = 12;
                                    break;
                                case 35:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = DataValidation.tafrfk(5);
                                    continue;
                            }
                            break;
                        case -43:
                            dispatch = -5;
                            continue;
                        case -42:
                            break;
                        default:
                            dispatch = DataValidation.tafrfk(14);
                            continue;
                    }

                    // Step moves on here only after a break, and the dispatch reset brings the
                    // next pass back toward the step cases.
                    step ^= kxeebk.xlhhvs(56);
                    dispatch = DataValidation.tafrfk(14);
                }
            }

            return kxedtf.igsafl(seed, licenseKey, product);
        }
    }
}
