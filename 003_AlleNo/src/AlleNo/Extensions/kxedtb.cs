/*
 * Fifth link of the bool chain, forwarding to kxedtc.okfduq. The seed, reduced by a table modulus,
 * is compared with a threshold. Smaller values may be masked and then drive a nested dispatch and
 * step loop over the remainder's formatted text. That loop forwards, returns a table-based value,
 * or keeps stepping. Seeds at or above the threshold call the next step immediately.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedtb
    {
        internal static bool aiolyu(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(495);
            // The threshold is table entry 51, compared through decimal so that the signed value
            // and the unsigned seed can meet.
            if ((decimal)seed < kxeebk.xlhhvs(51))
            {
                if (seed % (ulong)kxeebk.xlhhvs(496) < (ulong)kxeebk.xlhhvs(406))
                    seed ^= (ulong)kxeebk.xlhhvs(497);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(498);

                int step = kxeebk.xlhhvs(33);
                int dispatch = 7;
                while (true)
                {
                    // A dispatch value matching no case is set to table entry 0, which the next
                    // XOR decodes to a known case.
                    dispatch ^= kxeebk.xlhhvs(1079);
                    switch (dispatch)
                    {
                        case 41:
                            step = kxeebk.xlhhvs(33);
                            dispatch = 7;
                            continue;
                        case 42:
                            dispatch = 1;
                            continue;
                        case 43:
                            switch (step)
                            {
                                case 33:
                                    // Until the formatting case has run, text is null and only the
                                    // suffix's length is counted.
                                    if ((text + kxeebj.xlhhvp(24788)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedtc.okfduq(seed, licenseKey, product);
                                    step = 11;
                                    break;
                                case 34:
                                    text = remainder.ToString(kxeebj.xlhhvp(24770));
                                    step = 14;
                                    break;
                                case 35:
                                    step = 12;
                                    break;
                                case 36:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = 2;
                                    continue;
                            }
                            break;
                        case 44:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(0);
                            continue;
                    }

                    // Step advances only after a break. A continue skips this, so a redirect does
                    // not move step on.
                    step ^= kxeebk.xlhhvs(58);
                    dispatch = kxeebk.xlhhvs(0);
                }
            }

            return kxedtc.okfduq(seed, licenseKey, product);
        }
    }
}
