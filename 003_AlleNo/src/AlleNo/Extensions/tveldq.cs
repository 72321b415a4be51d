using System;
using System.Linq;
using AlleNo.Extensions;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldq
    {
        /// <summary>
        /// Reduces seed, may run the loop, and otherwise forwards to tveldr.ydnpqc.
        /// </summary>
        internal static bool oiqwky(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(960);
            // The loop runs only for a seed below this bound. Otherwise the call is a straight
            // pass-through.
            if ((decimal)seed < tvelid.vlqgvg(961))
            {
                // This conditional XOR alters the seed given to the next stage as well as
                // remainder.
                if (seed % (ulong)tvelid.vlqgvg(819) < (ulong)tvelid.vlqgvg(758))
                {
                    seed ^= (ulong)tvelid.vlqgvg(962);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(963);
                int check = IronXL.RangeAddress.kusdaz(83);
                int state = tvelid.vlqgvg(19);
                bool passed = false;
                // A continue in either switch goes to the next pass and bypasses the updates at
                // the bottom.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(492);
                    switch (state)
                    {
                        case 92:
                            state = 11;
                            continue;
                        case 93:
                            // Cases match check after it has been XOR-ed at least once, not the
                            // values written inside them.
                            switch (check)
                            {
                                case -94:
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(6294))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = IronXL.WorkSheet.odpxkg(57);
                                    break;
                                case -93:
                                    // The format string decides text, and that sets the length
                                    // compared below.
                                    text = remainder.ToString(tvelic.vlqgvd(6275));
                                    check = -12;
                                    break;
                                case -92:
                                    check = -14;
                                    break;
                                case -91:
                                    // Leaves the chain here, so tveldr is never called on this
                                    // path.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = 9;
                                    continue;
                            }
                            break;
                        case 94:
                            check = IronXL.RangeAddress.kusdaz(83);
                            state = tvelid.vlqgvg(19);
                            continue;
                        case 95:
                            break;
                        default:
                            state = tvelid.vlqgvg(34);
                            continue;
                    }
                    // Only a break from the outer switch reaches this.
                    check ^= tvelid.vlqgvg(512);
                    state = tvelid.vlqgvg(34);
                }
            }
            return tveldr.ydnpqc(seed, licenseKey, context);
        }
    }
}
