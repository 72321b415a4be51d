/*
 * Is the second step of the boolean chain and mirrors fhawmg. It reduces the seed. A seed at or
 * above a decimal bound is passed straight to fhawmi.pdrtqt. A smaller seed may be XORed, then a
 * remainder is taken. Nested outer and inner state variables, each XORed with a key, format the
 * remainder and test the length of that text plus a suffix. The loop forwards to pdrtqt or returns
 * a boolean taken from the table.
 */
using QGAJGEO;
using System.Linq;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmh
    {
        internal static bool dnylwm(ulong seed, string licenseKey, fhawpe product)
        {
            // Stays null until the formatting step runs. A null text concatenated with the suffix
            // gives just the suffix.
            string text = null;
            seed %= (ulong)fhawrd.mftaav(958);
            // Compares the reduced seed with the bound as decimals, and only smaller seeds enter
            // the state loop.
            if ((decimal)seed < new decimal(fhawrd.mftaav(959)))
            {
                if (seed % (ulong)fhawrd.mftaav(32) < (ulong)fhawrd.mftaav(122))
                    seed ^= (ulong)fhawrd.mftaav(960);
                ulong remainder = seed % (ulong)fhawrd.mftaav(961);
                // The inner step selects the work, and the outer state decides whether that step
                // is dispatched, only XORed, or reset.
                int step = fhawrd.mftaav(8), state = fhawrd.mftaav(18);
                while (true)
                {
                    state ^= fhawrd.mftaav(47);
                    switch (state)
                    {
                        case 87:
                            step = fhawrd.mftaav(8);
                            state = fhawrd.mftaav(18);
                            continue;
                        case 88:
                            switch (step)
                            {
                                case 78:
                                    step = 27;
                                    break;
                                case 79:
                                    // Forwards when the text plus suffix reaches the character
                                    // bound. This case sits before the formatting case, so it may
                                    // see a null text.
                                    if ((text + fhawrc.mftaas(1875)).ToArray().Count() >= fhawrd.mftaav(6))
                                        return fhawmi.pdrtqt(seed, licenseKey, product);
                                    step = fhawrd.mftaav(7);
                                    break;
                                case 80:
                                    text = remainder.ToString(fhawrc.mftaas(1868));
                                    step = 26;
                                    break;
                                case 81:
                                    // Returns true only when the table value at index 0 is
                                    // nonzero, ending the chain without calling pdrtqt.
                                    return fhawrd.mftaav(0) != 0;
                                default:
                                    // Sets the outer state to 28 and continues, skipping the
                                    // reassignment at the bottom of the loop.
                                    state = 28;
                                    continue;
                            }
                            step ^= fhawrd.mftaav(51);
                            break;
                        case 89:
                            state = 18;
                            continue;
                        case 90:
                            step ^= fhawrd.mftaav(51);
                            break;
                    }
                    // Runs after a break or an unmatched outer value, because the outer switch has
                    // no default.
                    state = fhawrd.mftaav(57);
                }
            }
            return fhawmi.pdrtqt(seed, licenseKey, product);
        }
    }
}
