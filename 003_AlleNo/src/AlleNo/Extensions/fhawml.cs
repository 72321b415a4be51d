/*
 * Performs the same bounded check as the rest of the chain. The successor fhawmm.asyhup receives
 * the reduced value, the text and the context whenever the threshold or the digit-count test is
 * met. Below the threshold, the loop alternates between decoding step and running one state case
 * per pass until it returns.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawml
    {
        internal static bool rxlxjl(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(974);
            if ((decimal)value >= fhawrd.mftaav(975))
            {
                return fhawmm.asyhup(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(481) < (ulong)(long)fhawrd.mftaav(41))
            {
                value ^= (ulong)fhawrd.mftaav(976);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(977);
            string digits = null;
            int state = fhawrd.mftaav(20);
            int step = fhawrd.mftaav(54);
            while (true)
            {
                // Step is XORed with one key on every pass; a continue skips the reassignment at
                // the bottom, so the value set in a case is what gets decoded next.
                step ^= fhawrd.mftaav(51);
                switch (step)
                {
                    case 87:
                        step = 2;
                        continue;

                    case 88:
                        state = fhawrd.mftaav(20);
                        step = fhawrd.mftaav(54);
                        continue;

                    case 89:
                        switch (state)
                        {
                            case 90:
                                digits = remainder.ToString(fhawrc.mftaas(1676));
                                state = 13;
                                break;

                            case 91:
                                if ((digits + fhawrc.mftaas(1678)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmm.asyhup(value, text, context);
                                }
                                state = 11;
                                break;

                            case 92:
                                state = 10;
                                break;

                            case 93:
                                // No argument affects this result; only table entry 0 decides it.
                                return fhawrd.mftaav(0) != 0;

                            // An undecoded state falls to default, which sets step and loops again
                            // without touching state.
                            default:
                                step = 13;
                                continue;
                        }
                        state ^= fhawrd.mftaav(514);
                        break;

                    case 90:
                        state ^= fhawrd.mftaav(514);
                        break;
                }
                step = fhawrd.mftaav(20);
            }
        }
    }
}
