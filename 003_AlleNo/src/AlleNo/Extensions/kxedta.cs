/*
 * Fourth link of the bool chain, moving on to kxedtb.aiolyu. The incoming seed is reduced; a small
 * result may be masked and then drives a nested loop over its formatted remainder. That loop
 * forwards when the text is long enough, or returns a table-based truth value. Larger reduced
 * seeds go directly to the next step.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedta
    {
        internal static bool hubiks(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(490);
            // Comparing as decimal avoids mixing ulong and int, which C# does not allow with <
            // directly.
            if ((decimal)seed < kxeebk.xlhhvs(491))
            {
                if (seed % (ulong)kxeebk.xlhhvs(339) < (ulong)kxeebk.xlhhvs(492))
                    seed ^= (ulong)kxeebk.xlhhvs(493);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(494);

                int step = kxeebk.xlhhvs(18);
                int dispatch = 10;
                while (true)
                {
                    // A single XOR operand decodes dispatch on every pass, so the literals 10, 7
                    // and the table entries map to fixed cases.
                    dispatch ^= kxeebk.xlhhvs(1067);
                    switch (dispatch)
                    {
                        case 37:
                            step = kxeebk.xlhhvs(18);
                            dispatch = 10;
                            continue;
                        case 38:
                            switch (step)
                            {
                                case 38:
                                    // This measures the character count of text plus a suffix;
                                    // after formatting, that count tracks how many characters the
                                    // format produced.
                                    if ((text + kxeebj.xlhhvp(25035)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedtb.aiolyu(seed, licenseKey, product);
                                    step = kxeebk.xlhhvs(38);
                                    break;
                                case 39:
                                    step = 7;
                                    break;
                                case 40:
                                    text = remainder.ToString(kxeebj.xlhhvp(25014));
                                    step = 6;
                                    break;
                                case 41:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = 7;
                                    continue;
                            }
                            break;
                        case 39:
                            dispatch = kxeebk.xlhhvs(8);
                            continue;
                        case 40:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(7);
                            continue;
                    }

                    // The step XOR runs only on break paths, so restart and redirect cases leave
                    // step unchanged.
                    step ^= kxeebk.xlhhvs(16);
                    dispatch = kxeebk.xlhhvs(7);
                }
            }

            return kxedtb.aiolyu(seed, licenseKey, product);
        }
    }
}
