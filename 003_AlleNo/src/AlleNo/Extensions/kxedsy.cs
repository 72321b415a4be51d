/*
 * Second link of the bool chain, returning the result of kxedsz.fkmnmz or a value of its own.
 * Seeds reduced at or above a threshold skip straight to the next step. Otherwise a low remainder
 * triggers a mask, and a nested dispatch and step loop formats the seed's remainder. It forwards
 * once the text plus a suffix is long enough, or it returns whether table entry 0 is nonzero.
 */
using System.Linq;
using IronSoftware.Exceptions;
using IronXL.Layout;

namespace AlleNo.Extensions
{
    internal static class kxedsy
    {
        internal static bool dipjwv(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(479);
            // The decimal cast lets a ulong seed be compared with a signed table value; a seed is
            // never below a negative one.
            if ((decimal)seed < kxeebk.xlhhvs(480))
            {
                // Masking depends on a second remainder of the reduced seed, not on the threshold
                // test above.
                if (seed % (ulong)kxeebk.xlhhvs(481) < (ulong)kxeebk.xlhhvs(482))
                    seed ^= (ulong)kxeebk.xlhhvs(483);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(484);

                int step = kxeebk.xlhhvy(2);
                // dispatch starts from a literal and is XORed each pass. The restart case restores
                // both dispatch and step, so the machine can begin again from the same point.
                int dispatch = -59;
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(53);
                    switch (dispatch)
                    {
                        case -32:
                            step = kxeebk.xlhhvy(2);
                            dispatch = -59;
                            continue;
                        case -31:
                            dispatch = -57;
                            continue;
                        case -30:
                            switch (step)
                            {
                                case -41:
                                    text = remainder.ToString(kxeebj.xlhhvp(24860));
                                    // The next step comes from NamespaceDoc.suuvst; the later XOR
                                    // turns it into the case that runs.
                                    step = NamespaceDoc.suuvst(27);
                                    break;
                                case -40:
                                    step = -7;
                                    break;
                                case -39:
                                    if ((text + kxeebj.xlhhvp(24858)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedsz.fkmnmz(seed, licenseKey, product);
                                    step = -5;
                                    break;
                                case -38:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = LicensingException.ZVCfkRhkGPUe(31);
                                    continue;
                            }
                            break;
                        case -29:
                            break;
                        default:
                            dispatch = kxeeav.tntbtr(43);
                            continue;
                    }

                    // This runs after any case that breaks, moving step on and pointing dispatch
                    // back to the value that reaches the step switch.
                    step ^= kxeebk.xlhhvs(17);
                    dispatch = kxeeav.tntbtr(43);
                }
            }

            return kxedsz.fkmnmz(seed, licenseKey, product);
        }
    }
}
