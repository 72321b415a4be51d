using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldp
    {
        /// <summary>
        /// Same pattern as the previous stage, but with its own constants. It passes on to
        /// tveldq.oiqwky.
        /// </summary>
        internal static bool tawwat(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(956);
            // Seeds at or above this bound bypass the loop entirely.
            if ((decimal)seed < tvelid.vlqgvg(957))
            {
                // The XOR happens before remainder is taken, so it also shifts remainder.
                if (seed % (ulong)tvelid.vlqgvg(23) < (ulong)tvelid.vlqgvg(119))
                {
                    seed ^= (ulong)tvelid.vlqgvg(958);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(959);
                int check = IronXL.RangeAddress.kusdaz(78);
                int state = 8;
                bool passed = false;
                // In the nested switch, continue targets this loop. Setting passed and continuing
                // exits without touching check.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(45);
                    switch (state)
                    {
                        case 90:
                            // Labels here are the values check holds after the XOR at the loop's
                            // bottom.
                            switch (check)
                            {
                                case -87:
                                    text = remainder.ToString(tvelic.vlqgvd(6348));
                                    check = tvekvf.hhxiko(62);
                                    break;
                                case -86:
                                    // Counts the characters of text plus the suffix. A null text
                                    // counts only the suffix.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6350))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = -14;
                                    break;
                                case -85:
                                    check = -11;
                                    break;
                                case -84:
                                    // Returns from the chain directly, skipping tveldq.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = tvelid.vlqgvg(40);
                                    continue;
                            }
                            break;
                        case 91:
                            state = 14;
                            continue;
                        case 92:
                            check = IronXL.RangeAddress.kusdaz(78);
                            state = 8;
                            continue;
                        case 93:
                            break;
                        default:
                            state = tvelid.vlqgvg(48);
                            continue;
                    }
                    // Runs only after a break out of the outer switch.
                    check ^= tvelid.vlqgvg(37);
                    state = tvelid.vlqgvg(48);
                }
            }
            return tveldq.oiqwky(seed, licenseKey, context);
        }
    }
}
