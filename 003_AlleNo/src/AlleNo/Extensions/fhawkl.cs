using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Second step of the chain. The ciwkbc flag is shared by all calls in the process.
    /// </summary>
    internal static class fhawkl
    {
        /// <summary>
        /// Defaults to false. Once set to true, it is never reset in the shown code.
        /// </summary>
        internal static bool ciwkbc = default(bool);

        /// <summary>
        /// It either loops inside the ciwkbc branch until a return, or defers to fhawne.xuuivg.
        /// </summary>
        internal static bool nffuqk(ulong index, string seed, fhawpe key, out string value)
        {
            // Adds the current millisecond, 0 to 999, so the same input can give different text
            // from one call to the next. The addition wraps around when index is near
            // ulong.MaxValue.
            index += (ulong)(long)Convert.ToDouble(DateTime.Now.Millisecond);
            string text = string.Concat(index.ToString(), string.Format(fhawrc.mftaas(537), seed, key));
            // The comparison is only made while the flag is false, so one match makes it stick for
            // later calls.
            if ((ciwkbc ? 1 : 0) == 0)
            {
                ciwkbc = text == index.ToString(fhawrc.mftaas(523));
            }
            if (ciwkbc)
            {
                value = null;
                int step = fhawrd.mftaav(18);
                int state = 22;
                // This loop has no exit condition; it leaves only through the return in the step
                // == 78 branch.
                while (true)
                {
                    state ^= fhawrd.mftaav(544);
                    switch (state)
                    {
                        case 89:
                            state = 19;
                            break;
                        case 90:
                            step = fhawrd.mftaav(18);
                            state = 22;
                            break;
                        case 91:
                            if (step == 75)
                            {
                                // The value assigned here is formatted from the key, unlike the
                                // first step, which formats from the index.
                                value = string.Format(fhawrc.mftaas(629), key);
                                step = fhawrd.mftaav(11);
                            }
                            else if (step == 76)
                            {
                                // The Substring result is discarded, so value keeps whatever it
                                // already had.
                                value.Substring(fhawrd.mftaav(0), value.Length - fhawrd.mftaav(1));
                                step = 20;
                            }
                            else if (step == 77)
                            {
                                step = 23;
                            }
                            else if (step == 78)
                            {
                                return fhawrd.mftaav(1) != 0;
                            }
                            else
                            {
                                // Unmatched steps break out before the XOR below, so step does not
                                // change on this path.
                                state = fhawrd.mftaav(55);
                                break;
                            }
                            // Each handled step is XORed before the next pass, which links the
                            // four branches into a sequence.
                            step ^= fhawrd.mftaav(36);
                            state = fhawrd.mftaav(18);
                            break;
                        case 92:
                            step ^= fhawrd.mftaav(36);
                            state = fhawrd.mftaav(18);
                            break;
                        default:
                            state = fhawrd.mftaav(18);
                            break;
                    }
                }
            }
            // Used whenever the flag is false. The out value is whatever that call produces.
            return fhawne.xuuivg(seed, key, out value);
        }
    }
}
