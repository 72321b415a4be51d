/*
 * Holds the last reduce-and-test link, udrlwz.mukhho, and the class that ends this run of links,
 * udrlxa. mukhho reduces the seed, may XOR it, runs the same kind of dispatch loop as the earlier
 * links, and then forwards to udrlxa.mttesn. mttesn adds the current millisecond to the seed and
 * builds a signature string from the seed, the key and the seed's hash. It compares that signature
 * once against a formatted form of the seed and records the outcome in a static flag. If the flag
 * is set, a dispatch loop decides the result; otherwise the key and product go to udrmbm.xdeutf.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlwz
    {
        internal static bool mukhho(ulong seed, string licenseKey, udrmcw product)
        {
            string text = null;
            seed %= (ulong)udrmes.kmpgxu(583);
            int branch;
            // Seeds not below this value skip the loop and forward with only the modulo applied.
            if (seed < (decimal)udrmes.kmpgxu(42))
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                if (seed % (ulong)udrmes.kmpgxu(584) < (ulong)udrmes.kmpgxu(585))
                {
                    // The seed keeps this XOR when passed to mttesn, where it is offset again by
                    // the clock.
                    seed ^= (ulong)udrmes.kmpgxu(586);
                }
                ulong remainder = seed % (ulong)udrmes.kmpgxu(587);
                int state = udrmcd.eknvkw(85);
                int dispatch = -8;
                while (true)
                {
                    // Dispatch is XORed every pass, and values matching no arm pick up a new value
                    // from a lookup.
                    dispatch ^= udrmes.kmpgxu(35);
                    if (dispatch == -119)
                    {
                        if (state == -121)
                        {
                            state = -13;
                        }
                        else if (state == -120)
                        {
                            text = remainder.ToString(udrmer.kmpgxr(46553));
                            state = -3;
                        }
                        else if (state == -119)
                        {
                            // The break path leads to mttesn; text is null until state -120 runs,
                            // which concatenation treats as empty.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + udrmer.kmpgxr(46559))) >= udrmes.kmpgxu(6))
                            {
                                break;
                            }
                            state = -2;
                        }
                        else if (state == -118)
                        {
                            return udrmes.kmpgxu(0) != 0;
                        }
                        else
                        {
                            dispatch = udrmcd.eknvkw(91);
                            continue;
                        }
                    }
                    else if (dispatch == -118)
                    {
                        state = udrmcd.eknvkw(85);
                        dispatch = -8;
                        continue;
                    }
                    else if (dispatch == -117)
                    {
                        dispatch = -1;
                        continue;
                    }
                    else if (dispatch != -116)
                    {
                        dispatch = IronXL.WorksheetsCollection.kfxysz(93);
                        continue;
                    }
                    // Only dispatch -116 reaches this state XOR; here it uses the same table value
                    // as the dispatch XOR.
                    state ^= udrmes.kmpgxu(35);
                    dispatch = IronXL.WorksheetsCollection.kfxysz(93);
                }
            }
            return udrlxa.mttesn(seed, licenseKey, product);
        }
    }
    internal static class udrlxa
    {
        /// <summary>
        /// Static flag shared by every call in the process; once it becomes true, it is not
        /// recomputed, because the comparison below runs only while it is false.
        /// </summary>
        internal static bool signatureMatched;
        internal static bool mttesn(ulong seed, string licenseKey, udrmcw product)
        {
            string suffix = null;
            // DateTime.Now.Millisecond is 0 to 999, so the seed, and everything built from it, can
            // differ between calls made at different moments.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The signature concatenates the seed's decimal text with a formatted string holding
            // the key and the seed's hash code.
            string signature = seed + string.Format(udrmer.kmpgxr(46540), licenseKey, seed.GetHashCode());
            if ((!signatureMatched ? 0 : 1) == 0)
            {
                // The signature is compared against a format of the seed alone, so the key enters
                // the result only through the format string on the left.
                signatureMatched = signature == seed.ToString(udrmer.kmpgxr(46114));
            }
            int branch;
            // When the flag is false, control goes straight to udrmbm.xdeutf with the original key
            // and product, and the seed is dropped.
            if (signatureMatched)
            {
                branch = 0;
            }
            else
            {
                branch = 1;
            }
            if (branch == 0)
            {
                int state = udrmes.kmpgxu(34);
                int dispatch = IronXL.WorksheetsCollection.kfxysz(103);
                while (true)
                {
                    // As in the other links, dispatch is XORed every pass and the arms compare
                    // post-XOR values.
                    dispatch ^= udrmes.kmpgxu(838);
                    if (dispatch == -118)
                    {
                        if (state == 124)
                        {
                            suffix.Substring(udrmes.kmpgxu(0), suffix.Length - udrmes.kmpgxu(1));
                            state = udrmes.kmpgxu(37);
                        }
                        else if (state == 125)
                        {
                            state = 9;
                        }
                        else if (state == 126)
                        {
                            suffix = string.Format(udrmer.kmpgxr(46112), seed.GetHashCode());
                            state = 8;
                        }
                        else if (state == 127)
                        {
                            // This return differs from the other links by taking table entry 1
                            // instead of 0.
                            return udrmes.kmpgxu(1) != 0;
                        }
                        else
                        {
                            dispatch = -3;
                            continue;
                        }
                    }
                    else if (dispatch == -117)
                    {
                        state = udrmes.kmpgxu(34);
                        dispatch = IronXL.WorksheetsCollection.kfxysz(103);
                        continue;
                    }
                    else if (dispatch == -116)
                    {
                        dispatch = -6;
                        continue;
                    }
                    else if (dispatch != -115)
                    {
                        dispatch = udrmcd.eknvkw(85);
                        continue;
                    }
                    state ^= udrmes.kmpgxu(35);
                    dispatch = udrmcd.eknvkw(85);
                }
            }
            // The final decision comes from udrmbm.xdeutf, which receives only the key and
            // product, not the seed.
            return udrmbm.xdeutf(licenseKey, product);
        }
    }
}
