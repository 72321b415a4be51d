/*
 * Continues the chain toward fhawmn.qpfdqg. After reduction, a value at or above the decoded
 * threshold goes there immediately. A smaller one first passes through a loop whose step and state
 * values are XOR-encoded against entries from fhawrd.mftaav. That loop formats a remainder, counts
 * characters, and either delegates or returns a table flag.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmm
    {
        internal static bool asyhup(ulong value, string text, fhawpe context)
        {
            // A zero divisor from mftaav(978) would throw DivideByZeroException before any other
            // check runs.
            value %= (ulong)(long)fhawrd.mftaav(978);
            if ((decimal)value >= fhawrd.mftaav(494))
            {
                return fhawmn.qpfdqg(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(654) < (ulong)(long)fhawrd.mftaav(515))
            {
                value ^= (ulong)fhawrd.mftaav(979);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(980);
            string digits = null;
            int state = fhawds.jbcdob(28);
            int step = 2;
            while (true)
            {
                step ^= fhawrd.mftaav(1085);
                switch (step)
                {
                    case 88:
                        state = fhawds.jbcdob(28);
                        step = 2;
                        continue;

                    case 89:
                        switch (state)
                        {
                            case -78:
                                digits = remainder.ToString(fhawrc.mftaas(1787));
                                state = -5;
                                break;

                            case -77:
                                state = -4;
                                break;

                            case -76:
                                // The character count runs LINQ over the concatenated string, so
                                // it equals that string's length.
                                if ((digits + fhawrc.mftaas(1765)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmn.qpfdqg(value, text, context);
                                }
                                state = fhawds.jbcdob(40);
                                break;

                            case -75:
                                // Returns true only if table entry 0 is non-zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = fhawrd.mftaav(1);
                                continue;
                        }
                        // The key applied here is the same one used by outer case 91, so both
                        // routes move state by an identical XOR.
                        state ^= fhawrd.mftaav(386);
                        break;

                    case 90:
                        step = 3;
                        continue;

                    case 91:
                        state ^= fhawrd.mftaav(386);
                        break;
                }
                step = fhawrd.mftaav(0);
            }
        }
    }
}
