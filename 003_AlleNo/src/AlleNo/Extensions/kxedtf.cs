/*
 * Ninth link of the bool chain, passing control and its result on to kxedtg.bdsafz. The reduced
 * seed is compared with a threshold. Below it, the seed may be masked, and a two-level loop
 * formats its remainder, measures that text, and forwards, returns whether table entry 0 is
 * nonzero, or advances. At or above the threshold the seed is forwarded straight away.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedtf
    {
        internal static bool igsafl(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(516);
            // The decimal cast makes the signed threshold and the unsigned seed comparable; a
            // ulong cannot be compared with an int using < directly.
            if ((decimal)seed < kxeebk.xlhhvs(517))
            {
                if (seed % (ulong)kxeebk.xlhhvs(518) < (ulong)kxeebk.xlhhvs(519))
                    seed ^= (ulong)kxeebk.xlhhvs(520);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(521);

                int step = kxeebk.xlhhvs(33);
                // Dispatch starts from table entry 0, and the restart case sets step and dispatch
                // back to their initial values together.
                int dispatch = kxeebk.xlhhvs(0);
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(56);
                    switch (dispatch)
                    {
                        case 42:
                            dispatch = 7;
                            continue;
                        case 43:
                            step = kxeebk.xlhhvs(33);
                            dispatch = kxeebk.xlhhvs(0);
                            continue;
                        case 44:
                            switch (step)
                            {
                                case 36:
                                    // The length check counts the characters of text plus a
                                    // suffix; a null text contributes none.
                                    if ((text + kxeebj.xlhhvp(24922)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedtg.bdsafz(seed, licenseKey, product);
                                    step = 12;
                                    break;
                                case 37:
                                    step = 14;
                                    break;
                                case 38:
                                    text = remainder.ToString(kxeebj.xlhhvp(24904));
                                    step = 15;
                                    break;
                                case 39:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = 6;
                                    continue;
                            }
                            break;
                        case 45:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(1);
                            continue;
                    }

                    // Step advances only on break paths, and dispatch is reset so that the next
                    // pass decodes to a known case.
                    step ^= kxeebk.xlhhvs(1079);
                    dispatch = kxeebk.xlhhvs(1);
                }
            }

            return kxedtg.bdsafz(seed, licenseKey, product);
        }
    }
}
