/*
 * Decides a flag for a reduced 64-bit value, either by passing it with text and context to
 * fhawms.vrxayc or by reading a table entry. Step decodes by XOR with mftaav(494), and state
 * decodes by XOR with mftaav(1084).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmr
    {
        internal static bool bidrqd(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(996);
            // Values at or above the threshold skip the XOR, the remainder and the loop entirely.
            if ((decimal)value >= fhawrd.mftaav(997))
            {
                return fhawms.vrxayc(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(998) < (ulong)(long)fhawrd.mftaav(516))
            {
                value ^= (ulong)fhawrd.mftaav(999);
            }
            // Remainder is fixed here, before the loop, and only read by the formatting case;
            // restarting the loop does not recompute it.
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(1000);
            string digits = null;
            int state = fhawrd.mftaav(1);
            int step = fhawpw.fkqaqy(24);
            while (true)
            {
                step ^= fhawrd.mftaav(494);
                switch (step)
                {
                    case -85:
                        switch (state)
                        {
                            case 81:
                                // Concatenating a null digits gives just the table string, so in
                                // that case the count is its length alone.
                                if ((digits + fhawrc.mftaas(1536)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawms.vrxayc(value, text, context);
                                }
                                state = 7;
                                break;

                            case 82:
                                digits = remainder.ToString(fhawrc.mftaas(1661));
                                state = fhawrd.mftaav(5);
                                break;

                            case 83:
                                state = 0;
                                break;

                            case 84:
                                // The flag returned is table entry 0 tested against zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = -6;
                                continue;
                        }
                        state ^= fhawrd.mftaav(1084);
                        break;

                    case -84:
                        step = -5;
                        continue;

                    case -83:
                        state = fhawrd.mftaav(1);
                        step = fhawpw.fkqaqy(24);
                        continue;

                    case -82:
                        state ^= fhawrd.mftaav(1084);
                        break;
                }
                step = fhawpw.fkqaqy(42);
            }
        }
    }
}
