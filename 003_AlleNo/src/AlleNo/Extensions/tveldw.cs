using System;
using System.Linq;
using AlleNo.Extensions;
using IronSoftware.Drawing.Common;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldw
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldx.cywdme.
        /// </summary>
        internal static bool hmeoro(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(982);
            // A seed at or above this bound is passed on without entering the loop.
            if ((decimal)seed < tvelid.vlqgvg(498))
            {
                // The XOR, when it runs, alters the forwarded seed too.
                if (seed % (ulong)tvelid.vlqgvg(983) < (ulong)tvelid.vlqgvg(30))
                {
                    seed ^= (ulong)tvelid.vlqgvg(984);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(985);
                int check = IronXL.WorkSheet.odpxkg(57);
                int state = 55;
                bool passed = false;
                // A continue in either switch restarts the pass. Only a break reaches the updates
                // below.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(492);
                    switch (state)
                    {
                        case 93:
                            check = IronXL.WorkSheet.odpxkg(57);
                            state = 55;
                            continue;
                        case 94:
                            state = 9;
                            continue;
                        case 95:
                            // check is compared after the bottom XOR has been applied.
                            switch (check)
                            {
                                case -85:
                                    check = -11;
                                    break;
                                case -84:
                                    // Tests the length of text joined with the suffix. Null text
                                    // counts as empty.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(7165))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = IronXL.RangeAddress.kusdaz(85);
                                    break;
                                case -83:
                                    text = remainder.ToString(tvelic.vlqgvd(7150));
                                    check = -14;
                                    break;
                                case -82:
                                    // Ends the chain here, so tveldx is not called.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = 10;
                                    continue;
                            }
                            break;
                        case 96:
                            break;
                        default:
                            state = tvelid.vlqgvg(19);
                            continue;
                    }
                    // Skipped whenever a case continues.
                    check ^= tvelid.vlqgvg(37);
                    state = tvelid.vlqgvg(19);
                }
            }
            return tveldx.cywdme(seed, licenseKey, context);
        }
    }
}
