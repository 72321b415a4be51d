/*
 * Reduces a 64-bit value and decides whether to pass it, with the untouched text and context, to
 * fhawmq.hetldl. Values under the threshold run through a switch loop that stores a formatted
 * remainder in digits and compares a string length with a table entry. The loop ends either in
 * delegation or in a flag from the table.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmp
    {
        internal static bool ctcbst(ulong value, string text, fhawpe context)
        {
            // (ulong)(long) keeps a negative int entry's sign bits, giving a divisor near
            // ulong.MaxValue, so the modulo then leaves most values unchanged.
            value %= (ulong)(long)fhawrd.mftaav(988);
            if ((decimal)value >= fhawrd.mftaav(989))
            {
                return fhawmq.hetldl(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(971) < (ulong)(long)fhawrd.mftaav(582))
            {
                value ^= (ulong)fhawrd.mftaav(990);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(991);
            string digits = null;
            int state = fhawop.cvoqcl(44);
            int step = 3;
            while (true)
            {
                step ^= fhawrd.mftaav(514);
                switch (step)
                {
                    case 82:
                        step = fhawrd.mftaav(7);
                        continue;

                    case 83:
                        state = fhawop.cvoqcl(44);
                        step = 3;
                        continue;

                    case 84:
                        switch (state)
                        {
                            case -84:
                                state = -26;
                                break;

                            case -83:
                                if ((digits + fhawrc.mftaas(1592)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmq.hetldl(value, text, context);
                                }
                                state = -27;
                                break;

                            case -82:
                                // The format string comes from fhawrc.mftaas(1578), and the
                                // resulting text is what the later length test measures.
                                digits = remainder.ToString(fhawrc.mftaas(1578));
                                state = fhawpw.fkqaqy(47);
                                break;

                            case -81:
                                // Ignores every argument; entry 0 of the table alone sets the
                                // result.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = 5;
                                continue;
                        }
                        state ^= fhawrd.mftaav(544);
                        break;

                    case 85:
                        state ^= fhawrd.mftaav(544);
                        break;
                }
                step = fhawrd.mftaav(5);
            }
        }
    }
}
