/*
 * Third link of the bool chain, handing off to kxedta.hubiks. The seed is reduced. If it is under
 * a threshold, it may be masked, and a two-level loop is run: the outer value decides whether to
 * restart, run a step, or advance, and the inner step cases format the remainder, measure its
 * text, forward, or return. Seeds at or above the threshold skip the loop entirely.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class kxedsz
    {
        internal static bool fkmnmz(ulong seed, string licenseKey, kxedzo product)
        {
            string text = default;
            seed %= (ulong)kxeebk.xlhhvs(485);
            if ((decimal)seed < kxeebk.xlhhvs(486))
            {
                // Entry 11 serves as the modulus for this masking test; the mask is XORed in only
                // when the remainder falls below the next table value.
                if (seed % (ulong)kxeebk.xlhhvs(11) < (ulong)kxeebk.xlhhvs(487))
                    seed ^= (ulong)kxeebk.xlhhvs(488);

                ulong remainder = seed % (ulong)kxeebk.xlhhvs(489);

                int step = kxeebk.xlhhvy(11);
                // Both loop variables start from table entries, and the restart case sets both
                // back to those same starts.
                int dispatch = kxeebk.xlhhvs(7);
                while (true)
                {
                    dispatch ^= kxeebk.xlhhvs(56);
                    switch (dispatch)
                    {
                        case 38:
                            switch (step)
                            {
                                case -37:
                                    step = -11;
                                    break;
                                case -36:
                                    text = remainder.ToString(kxeebj.xlhhvp(25074));
                                    step = -13;
                                    break;
                                case -35:
                                    // text is null until the formatting case runs. Concatenation
                                    // treats null as empty, so only the suffix is counted then.
                                    if ((text + kxeebj.xlhhvp(25072)).ToArray().Count() >= kxeebk.xlhhvs(6))
                                        return kxedta.hubiks(seed, licenseKey, product);
                                    step = kxeebk.xlhhvy(8);
                                    break;
                                case -34:
                                    return kxeebk.xlhhvs(0) != 0;
                                default:
                                    dispatch = 5;
                                    continue;
                            }
                            break;
                        case 39:
                            dispatch = 10;
                            continue;
                        case 40:
                            step = kxeebk.xlhhvy(11);
                            dispatch = kxeebk.xlhhvs(7);
                            continue;
                        case 41:
                            break;
                        default:
                            dispatch = kxeebk.xlhhvs(37);
                            continue;
                    }

                    // Breaking out of either switch lands here. Step advances by XOR and dispatch
                    // is reset, and continue paths skip this entirely.
                    step ^= kxeebk.xlhhvs(57);
                    dispatch = kxeebk.xlhhvs(37);
                }
            }

            return kxedta.hubiks(seed, licenseKey, product);
        }
    }
}
