/*
 * Links fhawmp to fhawmr.bidrqd with the same pattern: modulo reduction, an early threshold exit,
 * an optional XOR, then a looped two-level switch. That switch can format a remainder, hand off
 * after a length test, or return a table flag. The loop's bottom line reloads step from
 * fhawpw.fkqaqy(24), and continue statements skip that reload.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmq
    {
        internal static bool hetldl(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(992);
            if ((decimal)value >= fhawrd.mftaav(480))
            {
                return fhawmr.bidrqd(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(505) < (ulong)(long)fhawrd.mftaav(993))
            {
                // With the usual unchecked arithmetic, a negative key sign-extends and flips the
                // high half of value too.
                value ^= (ulong)fhawrd.mftaav(994);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(995);
            string digits = null;
            int state = fhawrd.mftaav(4);
            int step = -1;
            while (true)
            {
                step ^= fhawrd.mftaav(1042);
                switch (step)
                {
                    case -86:
                        step = fhawpw.fkqaqy(46);
                        continue;

                    case -85:
                        switch (state)
                        {
                            case 81:
                                state = fhawrd.mftaav(7);
                                break;

                            case 82:
                                if ((digits + fhawrc.mftaas(1556)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmr.bidrqd(value, text, context);
                                }
                                state = 1;
                                break;

                            case 83:
                                digits = remainder.ToString(fhawrc.mftaas(1542));
                                state = 7;
                                break;

                            case 84:
                                // Returns true exactly when table entry 0 is non-zero.
                                return fhawrd.mftaav(0) != 0;

                            default:
                                // Default leaves state as it is and picks a new step, so the next
                                // pass decodes -2 with mftaav(1042).
                                step = -2;
                                continue;
                        }
                        state ^= fhawrd.mftaav(51);
                        break;

                    case -84:
                        // Restarting resets state and step to their start values; nothing computed
                        // before the loop is redone.
                        state = fhawrd.mftaav(4);
                        step = -1;
                        continue;

                    case -83:
                        state ^= fhawrd.mftaav(51);
                        break;
                }
                step = fhawpw.fkqaqy(24);
            }
        }
    }
}
