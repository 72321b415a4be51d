/*
 * Acts as the link before fhawmp.ctcbst, testing a reduced value against a threshold. Below that
 * threshold, it steps through a state machine that formats a remainder into digits and may hand
 * the value on. State starts from fhawde.egubfd(17) rather than an mftaav entry, and both step and
 * state are XORed with table keys on every change.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmo
    {
        internal static bool eicxrs(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(984);
            // Comparing as decimal keeps the full ulong range and a signed int threshold exact.
            if ((decimal)value >= fhawrd.mftaav(500))
            {
                return fhawmp.ctcbst(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(985) < (ulong)(long)fhawrd.mftaav(12))
            {
                value ^= (ulong)fhawrd.mftaav(986);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(987);
            string digits = null;
            int state = fhawde.egubfd(17);
            int step = 0;
            while (true)
            {
                step ^= fhawrd.mftaav(386);
                switch (step)
                {
                    case 76:
                        step = fhawrd.mftaav(6);
                        continue;

                    case 77:
                        switch (state)
                        {
                            case -83:
                                state = fhawds.jbcdob(26);
                                break;

                            case -82:
                                // A null digits adds nothing to the concatenation, so until the
                                // formatting case has run, the test counts only the table string.
                                if ((digits + fhawrc.mftaas(1741)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmp.ctcbst(value, text, context);
                                }
                                state = -2;
                                break;

                            case -81:
                                digits = remainder.ToString(fhawrc.mftaas(1598));
                                state = -32;
                                break;

                            case -80:
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = 1;
                                continue;
                        }
                        // State cases that break fall through to this XOR with mftaav(577), the
                        // same key used in outer case 79.
                        state ^= fhawrd.mftaav(577);
                        break;

                    case 78:
                        state = fhawde.egubfd(17);
                        step = 0;
                        continue;

                    case 79:
                        state ^= fhawrd.mftaav(577);
                        break;
                }
                step = fhawrd.mftaav(5);
            }
        }
    }
}
