using System;
using System.Linq;
using AlleNo.Extensions;
using IronSoftware.Drawing.Common;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldy
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldz.npkvke.
        /// </summary>
        internal static bool xnwrpv(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(990);
            // Only a seed below this bound runs the loop.
            if ((decimal)seed < tvelid.vlqgvg(478))
            {
                // The optional XOR changes the seed the next stage receives.
                if (seed % (ulong)tvelid.vlqgvg(503) < (ulong)tvelid.vlqgvg(991))
                {
                    seed ^= (ulong)tvelid.vlqgvg(992);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(993);
                int check = IronXL.WorkSheet.odpxkg(55);
                int state = -13;
                bool passed = false;
                // Exits when passed is set or a case returns. Unmatched states jump to a fixed
                // fallback.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1082);
                    switch (state)
                    {
                        case -85:
                            // Cases match check after the XOR at the loop's bottom.
                            switch (check)
                            {
                                case -85:
                                    text = remainder.ToString(tvelic.vlqgvd(7084));
                                    check = -7;
                                    break;
                                case -84:
                                    // Length test on text with the suffix. Null text contributes
                                    // nothing.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(7086))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = IronXL.WorkSheet.odpxkg(49);
                                    break;
                                case -83:
                                    check = -8;
                                    break;
                                case -82:
                                    // Returns here, so tveldz is never reached on this path.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = -16;
                                    continue;
                            }
                            break;
                        case -84:
                            state = -15;
                            continue;
                        case -83:
                            check = IronXL.WorkSheet.odpxkg(55);
                            state = -13;
                            continue;
                        case -82:
                            break;
                        default:
                            state = tvekvf.hhxiko(61);
                            continue;
                    }
                    // Runs only when the outer switch breaks.
                    check ^= tvelid.vlqgvg(45);
                    state = tvekvf.hhxiko(61);
                }
            }
            return tveldz.npkvke(seed, licenseKey, context);
        }
    }
}
