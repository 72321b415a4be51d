using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldl
    {
        /// <summary>
        /// Third stage. Same pattern as the previous two, but with its own moduli, and it forwards
        /// to tveldm.wlvptx.
        /// </summary>
        internal static void esmmnl(ulong seed, string licenseKey, tvelgg context)
        {
            int hash = 0;
            // Every comparison below works on this reduced seed.
            seed %= (ulong)tvelid.vlqgvg(948);
            bool passed = false;
            bool reduced = false;
            int state = IronXL.RangeAddress.kusdaz(83);
            // Leaves when passed or reduced becomes true. Unmatched states restart from the entry
            // value.
            while (!passed && !reduced)
            {
                // Labels are compared after the XOR, so editing an assigned state means
                // recomputing the label it reaches.
                state ^= tvelid.vlqgvg(37);
                switch (state)
                {
                    case -85:
                        if (seed >= (ulong)tvelid.vlqgvg(949))
                        {
                            passed = true;
                            break;
                        }
                        state = -14;
                        break;
                    case -84:
                        if (seed % (ulong)tvelid.vlqgvg(620) >= (ulong)tvelid.vlqgvg(49))
                        {
                            reduced = true;
                            break;
                        }
                        state = IronXL.RangeAddress.kusdaz(85);
                        break;
                    case -83:
                        state = -13;
                        break;
                    case -82:
                        // The changed seed is passed on to the next stage.
                        seed ^= (ulong)tvelid.vlqgvg(950);
                        reduced = true;
                        break;
                    default:
                        state = IronXL.RangeAddress.kusdaz(83);
                        break;
                }
            }
            // The second loop runs only if the first did not set passed.
            if (!passed)
            {
                ulong remainder = seed % (ulong)tvelid.vlqgvg(951);
                state = IronXL.WorkSheet.odpxkg(51);
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(1081);
                    switch (state)
                    {
                        case -93:
                            state = -8;
                            break;
                        case -92:
                            // GetHashCode of a string is not guaranteed stable between runs on
                            // .NET Core.
                            hash = remainder.ToString(tvelic.vlqgvd(6254)).GetHashCode();
                            state = -2;
                            break;
                        case -91:
                            // Adding an int to a string concatenates, so this measures text
                            // length.
                            if (Enumerable.Count(Enumerable.ToArray(hash + tvelic.vlqgvd(6248))) >= tvelid.vlqgvg(6))
                            {
                                passed = true;
                                break;
                            }
                            state = -3;
                            break;
                        case -90:
                            // Leaves without calling the next stage.
                            return;
                        default:
                            state = IronXL.WorkSheet.odpxkg(51);
                            break;
                    }
                }
            }
            tveldm.wlvptx(seed, licenseKey, context);
        }
    }
}
