/*
 * Answers a yes/no question about a 64-bit value as one link in a chain that passes the same
 * value, text and context along to fhawmj.dpmlef. The value is first reduced by a table modulus,
 * and a large enough result is passed on at once. Otherwise a state machine, driven by XOR keys
 * from fhawrd.mftaav, formats a remainder and then either passes the value on or returns a table
 * flag. The text and context arguments are never read here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmi
    {
        internal static bool pdrtqt(ulong value, string text, fhawpe context)
        {
            // mftaav yields an int, so a negative entry widens through long into a huge ulong
            // divisor, and a zero entry would throw DivideByZeroException.
            value %= (ulong)(long)fhawrd.mftaav(962);
            if ((decimal)value >= fhawrd.mftaav(963))
            {
                return fhawmj.dpmlef(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(821) < (ulong)(long)fhawrd.mftaav(760))
            {
                value ^= (ulong)fhawrd.mftaav(964);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(965);
            string digits = null;
            int state = fhawop.cvoqcl(57);
            int step = 27;
            while (true)
            {
                step ^= fhawrd.mftaav(514);
                switch (step)
                {
                    case 74:
                        step = fhawrd.mftaav(1061);
                        continue;

                    case 75:
                        switch (state)
                        {
                            case -77:
                                state = -27;
                                break;

                            case -76:
                                digits = remainder.ToString(fhawrc.mftaas(1870));
                                state = fhawds.jbcdob(26);
                                break;

                            case -75:
                                if ((digits + fhawrc.mftaas(1864)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmj.dpmlef(value, text, context);
                                }
                                state = -32;
                                break;

                            case -74:
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = 26;
                                continue;
                        }
                        // Every state case that breaks has its new state XORed with the key again,
                        // so a literal such as -27 is not itself the next case label.
                        state ^= fhawrd.mftaav(514);
                        break;

                    case 76:
                        state = fhawop.cvoqcl(57);
                        step = 27;
                        continue;

                    case 77:
                        state ^= fhawrd.mftaav(514);
                        break;
                }
                step = fhawrd.mftaav(480);
            }
        }
    }
}
