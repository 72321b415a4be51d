/*
 * Follows the same pattern as fhawmi with its own table entries, handing the unchanged text and
 * context on to fhawmk.ahjuqy. Reduction and an early threshold test come first. Only values below
 * the threshold reach the loop, where step and state are decoded by XOR on each pass until a
 * return fires.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmj
    {
        internal static bool dpmlef(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(966);
            // The decimal cast lets an unsigned value be compared with an int entry; were that
            // entry zero or negative, every value would pass straight on.
            if ((decimal)value >= fhawrd.mftaav(43))
            {
                return fhawmk.ahjuqy(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(967) < (ulong)(long)fhawrd.mftaav(58))
            {
                value ^= (ulong)fhawrd.mftaav(968);
            }
            // The remainder is taken after the optional XOR above, so that XOR changes the digits
            // later formatted in inner case 84.
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(969);
            string digits = null;
            int state = fhawrd.mftaav(486);
            int step = -7;
            while (true)
            {
                step ^= fhawrd.mftaav(1084);
                switch (step)
                {
                    case -89:
                        step = fhawds.jbcdob(20);
                        continue;

                    case -88:
                        switch (state)
                        {
                            case 82:
                                if ((digits + fhawrc.mftaas(1701)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmk.ahjuqy(value, text, context);
                                }
                                state = 31;
                                break;

                            case 83:
                                state = 25;
                                break;

                            case 84:
                                digits = remainder.ToString(fhawrc.mftaas(1686));
                                state = 24;
                                break;

                            case 85:
                                // The result depends only on whether table entry 0 is non-zero,
                                // not on value, text or context.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = -6;
                                continue;
                        }
                        state ^= fhawrd.mftaav(544);
                        break;

                    case -87:
                        state = fhawrd.mftaav(486);
                        step = -7;
                        continue;

                    case -86:
                        state ^= fhawrd.mftaav(544);
                        break;
                }
                step = fhawds.jbcdob(19);
            }
        }
    }
}
