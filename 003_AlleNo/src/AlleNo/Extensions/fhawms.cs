/*
 * Forms the link that feeds fhawmt.lbmmod, following the chain's pattern of reduction, an early
 * hand-off, an optional XOR and a keyed state machine. State starts at mftaav(6), the same entry
 * the digit test uses as its bound, and step starts from fhawop.cvoqcl(54).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawms
    {
        internal static bool vrxayc(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(1001);
            // A negative threshold would send every value straight on, since any ulong compares at
            // least as large.
            if ((decimal)value >= fhawrd.mftaav(1002))
            {
                return fhawmt.lbmmod(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(64) < (ulong)(long)fhawrd.mftaav(1003))
            {
                value ^= (ulong)fhawrd.mftaav(1004);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(1005);
            string digits = null;
            int state = fhawrd.mftaav(6);
            int step = fhawop.cvoqcl(54);
            while (true)
            {
                // Key mftaav(47) is applied on every pass, so the literal steps -29 and -31 set by
                // other cases are decoded before matching.
                step ^= fhawrd.mftaav(47);
                switch (step)
                {
                    case -88:
                        state = fhawrd.mftaav(6);
                        step = fhawop.cvoqcl(54);
                        continue;

                    case -87:
                        switch (state)
                        {
                            case 90:
                                digits = remainder.ToString(fhawrc.mftaas(1663));
                                state = 5;
                                break;

                            case 91:
                                state = 2;
                                break;

                            case 92:
                                if ((digits + fhawrc.mftaas(1657)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmt.lbmmod(value, text, context);
                                }
                                state = 4;
                                break;

                            case 93:
                                // The reply is whether table entry 0 is non-zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = -29;
                                continue;
                        }
                        // Breaking cases reach this XOR with mftaav(1085); outer case -85 uses the
                        // same key without running a state case.
                        state ^= fhawrd.mftaav(1085);
                        break;

                    case -86:
                        step = -31;
                        continue;

                    case -85:
                        state ^= fhawrd.mftaav(1085);
                        break;
                }
                step = fhawop.cvoqcl(57);
            }
        }
    }
}
