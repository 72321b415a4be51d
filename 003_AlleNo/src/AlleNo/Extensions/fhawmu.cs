/*
 * Sends the value on to fhawmv.feluai when its reduction by mftaav(1009) reaches mftaav(127), or
 * when the formatted remainder plus a table string is long enough. Otherwise it can return a table
 * flag. Step is keyed by mftaav(1010) and state by mftaav(31), and each pass ends by reloading
 * step from mftaav(8).
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmu
    {
        internal static bool ceyewh(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(1009);
            // Casting to decimal lets the unsigned value meet a signed int threshold on exact
            // terms.
            if ((decimal)value >= fhawrd.mftaav(127))
            {
                return fhawmv.feluai(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(1010) < (ulong)(long)fhawrd.mftaav(1011))
            {
                value ^= (ulong)fhawrd.mftaav(1012);
            }
            // Remainder uses mftaav(1013) as divisor, and a zero entry would throw
            // DivideByZeroException here.
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(1013);
            string digits = null;
            int state = fhawde.egubfd(29);
            int step = 8;
            while (true)
            {
                step ^= fhawrd.mftaav(1010);
                switch (step)
                {
                    case 85:
                        switch (state)
                        {
                            case -87:
                                digits = remainder.ToString(fhawrc.mftaas(1601));
                                state = -14;
                                break;

                            case -86:
                                // When digits has not been set, the null joins as an empty string
                                // and only the table string is counted.
                                if ((digits + fhawrc.mftaas(1603)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmv.feluai(value, text, context);
                                }
                                state = fhawds.jbcdob(20);
                                break;

                            case -85:
                                state = -13;
                                break;

                            case -84:
                                // Only table entry 0 settles this result.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = 7;
                                continue;
                        }
                        state ^= fhawrd.mftaav(31);
                        break;

                    case 86:
                        step = 6;
                        continue;

                    case 87:
                        state = fhawde.egubfd(29);
                        step = 8;
                        continue;

                    case 88:
                        state ^= fhawrd.mftaav(31);
                        break;
                }
                step = fhawrd.mftaav(8);
            }
        }
    }
}
