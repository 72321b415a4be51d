using System;
using System.Linq;
using AlleNo.Extensions;
using IronXL;
using static AlleNo.Extensions.tvelgg;
namespace AlleNo.Extensions
{
    internal static class tveldt
    {
        /// <summary>
        /// Stage that may run the loop and then forwards to tveldu.qpbpcu.
        /// </summary>
        internal static bool wlpdol(ulong seed, string licenseKey, tvelgg context)
        {
            string text = null;
            seed %= (ulong)tvelid.vlqgvg(972);
            // A seed at or above this bound goes directly to the next stage.
            if ((decimal)seed < tvelid.vlqgvg(973))
            {
                // The XOR precedes remainder, so both remainder and the forwarded seed reflect it.
                if (seed % (ulong)tvelid.vlqgvg(479) < (ulong)tvelid.vlqgvg(34))
                {
                    seed ^= (ulong)tvelid.vlqgvg(974);
                }
                ulong remainder = seed % (ulong)tvelid.vlqgvg(975);
                int check = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                int state = 7;
                bool passed = false;
                // Exits only when passed is set or a case returns. Unknown states are sent to a
                // fixed fallback.
                while (!passed)
                {
                    state ^= tvelid.vlqgvg(37);
                    switch (state)
                    {
                        case 86:
                            check = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                            state = 7;
                            continue;
                        case 87:
                            // The labels are values of check after the XOR at the loop's bottom.
                            switch (check)
                            {
                                case -94:
                                    check = -9;
                                    break;
                                case -93:
                                    // Length test on text with the suffix. A null text leaves just
                                    // the suffix.
                                    if (Enumerable.Count(Enumerable.ToArray(text + tvelic.vlqgvd(7038))) >= tvelid.vlqgvg(6))
                                    {
                                        passed = true;
                                        continue;
                                    }
                                    check = IronXL.RangeAddress.kusdaz(85);
                                    break;
                                case -92:
                                    text = remainder.ToString(tvelic.vlqgvd(7019));
                                    check = -10;
                                    break;
                                case -91:
                                    // Returning here means tveldu is never called.
                                    return tvelid.vlqgvg(0) != 0;
                                default:
                                    state = tvelid.vlqgvg(19);
                                    continue;
                            }
                            break;
                        case 88:
                            state = 6;
                            continue;
                        case 89:
                            break;
                        default:
                            state = tvelid.vlqgvg(40);
                            continue;
                    }
                    // Reached only through a break in the outer switch.
                    check ^= tvelid.vlqgvg(45);
                    state = tvelid.vlqgvg(40);
                }
            }
            return tveldu.qpbpcu(seed, licenseKey, context);
        }
    }
}
