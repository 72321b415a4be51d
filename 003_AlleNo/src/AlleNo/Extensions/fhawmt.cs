/*
 * Leads to fhawmu.ceyewh. After reducing value by mftaav(1006), it hands off at once when the
 * result reaches the threshold. Otherwise it loops through XOR-decoded step and state values that
 * format a remainder, may hand off after counting characters, or return a table flag. Text and
 * context pass through unread.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmt
    {
        internal static bool lbmmod(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(1006);
            if ((decimal)value >= fhawrd.mftaav(549))
            {
                return fhawmu.ceyewh(value, text, context);
            }
            // The XOR applies only when value's residue under mftaav(997) is below mftaav(55);
            // otherwise value goes on unchanged.
            if (value % (ulong)(long)fhawrd.mftaav(997) < (ulong)(long)fhawrd.mftaav(55))
            {
                value ^= (ulong)fhawrd.mftaav(1007);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(1008);
            string digits = null;
            int state = fhawds.jbcdob(14);
            int step = 7;
            while (true)
            {
                step ^= fhawrd.mftaav(36);
                switch (step)
                {
                    case 90:
                        switch (state)
                        {
                            case -81:
                                digits = remainder.ToString(fhawrc.mftaas(1642));
                                state = -32;
                                break;

                            case -80:
                                if ((digits + fhawrc.mftaas(1620)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmu.ceyewh(value, text, context);
                                }
                                // A failed length test moves state to a value from
                                // fhawop.cvoqcl(57), which is XORed with mftaav(1010) before the
                                // next dispatch.
                                state = fhawop.cvoqcl(57);
                                break;

                            case -79:
                                state = -31;
                                break;

                            case -78:
                                // Returns table entry 0 tested for non-zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = 6;
                                continue;
                        }
                        state ^= fhawrd.mftaav(1010);
                        break;

                    case 91:
                        step = 1;
                        continue;

                    case 92:
                        // This reset reloads both starting values, so the run repeats from its
                        // beginning with the same remainder.
                        state = fhawds.jbcdob(14);
                        step = 7;
                        continue;

                    case 93:
                        state ^= fhawrd.mftaav(1010);
                        break;
                }
                step = fhawrd.mftaav(0);
            }
        }
    }
}
