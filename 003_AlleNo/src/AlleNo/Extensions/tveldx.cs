using System;
using System.Linq;
using AlleNo.Extensions;
using IronSoftware.Drawing.Common;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldx
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldy.xnwrpv.
        /// </summary>
        internal static bool cywdme(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(986);
            // Seeds at or above this bound bypass the loop.
            if ((decimal)seed < tvelid.vlqgvg(987))
            {
                // Because this XOR precedes remainder, it changes both remainder and the forwarded
                // seed.
                if (seed % (ulong)tvelid.vlqgvg(969) < (ulong)tvelid.vlqgvg(580))
                {
                    seed ^= (ulong)tvelid.vlqgvg(988);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(989);
                int check = tvelid.vlqgvg(33);
                int state = -12;
                bool passed = false;
                // continue inside the nested switch applies here, so passed = true stops the loop
                // immediately.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(38);
                    switch (state)
                    {
                        case -91:
                            // The labels are post-XOR values of check.
                            switch (check)
                            {
                                case 90:
                                    check = 12;
                                    break;
                                case 91:
                                    text = remainder.ToString(tvelic.vlqgvd(7044));
                                    check = 10;
                                    break;
                                case 92:
                                    // Counts characters of text plus the suffix. A null text gives
                                    // only the suffix.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(7046))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = 11;
                                    break;
                                case 93:
                                    // Leaves the chain without calling tveldy.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = IronXL.WorkSheet.odpxkg(56);
                                    continue;
                            }
                            break;
                        case -90:
                            check = tvelid.vlqgvg(33);
                            state = -12;
                            continue;
                        case -89:
                            state = -5;
                            continue;
                        case -88:
                            break;
                        default:
                            state = tvekvf.hhxiko(58);
                            continue;
                    }
                    // Reached only through a break in the outer switch.
                    check ^= tvelid.vlqgvg(512);
                    state = tvekvf.hhxiko(58);
                }
            }
            return tveldy.xnwrpv(seed, licenseKey, context);
        }
    }
}
