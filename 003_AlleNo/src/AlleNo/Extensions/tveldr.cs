using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldr
    {
        /// <summary>
        /// Stage that forwards to tvelds.njigoz after its own reduction and optional loop.
        /// </summary>
        internal static bool ydnpqc(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(964);
            // Seeds at or above the bound skip to the next stage unchanged apart from the
            // reduction.
            if ((decimal)seed < tvelid.vlqgvg(36))
            {
                // The XOR applies to seed itself, so the next stage sees its result.
                if (seed % (ulong)tvelid.vlqgvg(965) < (ulong)tvelid.vlqgvg(55))
                {
                    seed ^= (ulong)tvelid.vlqgvg(966);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(967);
                int check = IronXL.WorkSheet.odpxkg(51);
                int state = -15;
                bool passed = false;
                // A continue in the inner switch restarts this loop, so passed = true exits
                // immediately.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1080);
                    switch (state)
                    {
                        case -91:
                            // check changes by XOR after each break, so labels are post-XOR
                            // values.
                            switch (check)
                            {
                                case -94:
                                    check = -7;
                                    break;
                                case -93:
                                    // Measures the length of text with the suffix. Null text
                                    // contributes nothing.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6328))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = IronXL.WorkSheet.odpxkg(55);
                                    break;
                                case -92:
                                    text = remainder.ToString(tvelic.vlqgvd(6997));
                                    check = -8;
                                    break;
                                case -91:
                                    // Returns here without reaching tvelds.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = IronXL.WorkSheet.odpxkg(55);
                                    continue;
                            }
                            break;
                        case -90:
                            state = -1;
                            continue;
                        case -89:
                            check = IronXL.WorkSheet.odpxkg(51);
                            state = -15;
                            continue;
                        case -88:
                            break;
                        default:
                            state = tvekvf.hhxiko(59);
                            continue;
                    }
                    // Skipped whenever a case continues.
                    check ^= tvelid.vlqgvg(1081);
                    state = tvekvf.hhxiko(59);
                }
            }
            return tvelds.njigoz(seed, licenseKey, context);
        }
    }
}
