using System;
using System.Linq;
using AlleNo.Extensions;
using IronSoftware.Drawing.Common;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldo
    {
        /// <summary>
        /// Returns whatever the rest of the chain returns, unless the loop returns first.
        /// </summary>
        internal static bool pemohf(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(953);
            // A seed at or above the bound skips the loop and goes straight to tveldp.tawwat.
            if ((decimal)seed < tvelid.vlqgvg(523))
            {
                // When this XOR runs, both remainder and the value passed on use the changed seed.
                if (seed % (ulong)tvelid.vlqgvg(498) < (ulong)tvelid.vlqgvg(566))
                {
                    seed ^= (ulong)tvelid.vlqgvg(954);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(955);
                int check = IronXL.WorkSheet.odpxkg(57);
                int state = 15;
                bool passed = false;
                // A continue inside the inner switch continues this while loop, so passed = true
                // ends it at once.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(512);
                    switch (state)
                    {
                        case 86:
                            check = IronXL.WorkSheet.odpxkg(57);
                            state = 15;
                            continue;
                        case 87:
                            // check is XOR-ed after every break from this switch, so its labels
                            // match the transformed value.
                            switch (check)
                            {
                                case -92:
                                    check = -15;
                                    break;
                                case -91:
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6202))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = tvekvf.hhxiko(63);
                                    break;
                                case -90:
                                    // text is null until this case runs, and concatenating null
                                    // yields only the suffix.
                                    text = remainder.ToString(tvelic.vlqgvd(6359));
                                    check = -16;
                                    break;
                                case -89:
                                    // Ends the whole chain with this value instead of calling the
                                    // next stage.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = 0;
                                    continue;
                            }
                            break;
                        case 88:
                            state = 14;
                            continue;
                        case 89:
                            break;
                        default:
                            state = tvelid.vlqgvg(1);
                            continue;
                    }
                    // Reached only when the outer switch breaks. Every continue skips both
                    // updates.
                    check ^= tvelid.vlqgvg(45);
                    state = tvelid.vlqgvg(1);
                }
            }
            return tveldp.tawwat(seed, licenseKey, context);
        }
    }
}
