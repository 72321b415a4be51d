using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldu
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldv.bdlgnh.
        /// </summary>
        internal static bool qpbpcu(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(976);
            // Seeds at or above this bound skip the loop.
            if ((decimal)seed < tvelid.vlqgvg(492))
            {
                // The conditional XOR changes seed, so the next stage may receive the altered
                // value.
                if (seed % (ulong)tvelid.vlqgvg(652) < (ulong)tvelid.vlqgvg(513))
                {
                    seed ^= (ulong)tvelid.vlqgvg(977);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(978);
                int check = IronXL.WorkSheet.odpxkg(51);
                int state = tvekvf.hhxiko(63);
                bool passed = false;
                // continue in the nested switch targets this loop, so passed = true ends it
                // without further updates.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1080);
                    switch (state)
                    {
                        case -88:
                            check = IronXL.WorkSheet.odpxkg(51);
                            state = tvekvf.hhxiko(63);
                            continue;
                        case -87:
                            state = -16;
                            continue;
                        case -86:
                            // The cases match check after XOR, so the values assigned inside are
                            // pre-images.
                            switch (check)
                            {
                                case -88:
                                    // Counts characters of text plus the suffix. Null text adds
                                    // none.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6912))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = -2;
                                    break;
                                case -87:
                                    check = -4;
                                    break;
                                case -86:
                                    text = remainder.ToString(tvelic.vlqgvd(6973));
                                    check = tvekvf.hhxiko(69);
                                    break;
                                case -85:
                                    // Leaves the chain with this result instead of calling tveldv.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = -15;
                                    continue;
                            }
                            break;
                        case -85:
                            break;
                        default:
                            state = IronXL.WorkSheet.odpxkg(57);
                            continue;
                    }
                    // Skipped by every continue.
                    check ^= tvelid.vlqgvg(45);
                    state = IronXL.WorkSheet.odpxkg(57);
                }
            }
            return tveldv.bdlgnh(seed, licenseKey, context);
        }
    }
}
