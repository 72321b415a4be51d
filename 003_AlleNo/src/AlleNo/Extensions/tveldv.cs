using System;
using System.Linq;
using AlleNo.Extensions;
using IronSoftware.Drawing.Common;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldv
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldw.hmeoro.
        /// </summary>
        internal static bool bdlgnh(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(979);
            // Only a seed below this bound enters the loop.
            if ((decimal)seed < tvelid.vlqgvg(32))
            {
                // When taken, this XOR affects remainder and the seed passed on.
                if (seed % (ulong)tvelid.vlqgvg(53) < (ulong)tvelid.vlqgvg(399))
                {
                    seed ^= (ulong)tvelid.vlqgvg(980);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(981);
                int check = tvelid.vlqgvg(6);
                int state = -9;
                bool passed = false;
                // passed set inside the inner switch, followed by continue, exits here at once.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1081);
                    switch (state)
                    {
                        case -87:
                            state = -14;
                            continue;
                        case -86:
                            check = tvelid.vlqgvg(6);
                            state = -9;
                            continue;
                        case -85:
                            // Labels are check's values after the bottom XOR, not the literals
                            // written in the cases.
                            switch (check)
                            {
                                case 92:
                                    check = 2;
                                    break;
                                case 93:
                                    // This is the only place text is set. Before it runs, text is
                                    // null.
                                    text = remainder.ToString(tvelic.vlqgvd(6955));
                                    check = tvelid.vlqgvg(0);
                                    break;
                                case 94:
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(7125))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = 1;
                                    break;
                                case 95:
                                    // Returns without calling tveldw.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                                    continue;
                            }
                            break;
                        case -84:
                            break;
                        default:
                            state = IronXL.RangeAddress.kusdaz(85);
                            continue;
                    }
                    // Runs only after a break from the outer switch.
                    check ^= tvelid.vlqgvg(37);
                    state = IronXL.RangeAddress.kusdaz(85);
                }
            }
            return tveldw.hmeoro(seed, licenseKey, context);
        }
    }
}
