/*
 * Extends the chain to fhawmw.hmxkif, passing the value, text and context there when the reduced
 * value reaches mftaav(62) or the digit-length test succeeds. Otherwise its loop, with step keyed
 * by mftaav(1010) and state by mftaav(1084), runs until a state case returns. The result then
 * comes from table entry 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmv
    {
        internal static bool feluai(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(1014);
            if ((decimal)value >= fhawrd.mftaav(62))
            {
                return fhawmw.hmxkif(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(1015) < (ulong)(long)fhawrd.mftaav(1016))
            {
                // Under unchecked conversion, a negative int key becomes a ulong with its upper 32
                // bits set, so this XOR can alter the whole value.
                value ^= (ulong)fhawrd.mftaav(1017);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(1018);
            string digits = null;
            int state = fhawrd.mftaav(1033);
            int step = -1;
            while (true)
            {
                step ^= fhawrd.mftaav(1010);
                switch (step)
                {
                    case -84:
                        switch (state)
                        {
                            case 74:
                                digits = remainder.ToString(fhawrc.mftaas(1468));
                                state = 24;
                                break;

                            case 75:
                                if ((digits + fhawrc.mftaas(1470)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawmw.hmxkif(value, text, context);
                                }
                                state = 30;
                                break;

                            case 76:
                                // This case sets state from mftaav(655), which the shared XOR
                                // below then re-encodes.
                                state = fhawrd.mftaav(655);
                                break;

                            case 77:
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = -2;
                                continue;
                        }
                        state ^= fhawrd.mftaav(1084);
                        break;

                    case -83:
                        step = -3;
                        continue;

                    case -82:
                        state = fhawrd.mftaav(1033);
                        step = -1;
                        continue;

                    case -81:
                        state ^= fhawrd.mftaav(1084);
                        break;
                }
                // Any pass that ends without continue reloads step from fhawpw.fkqaqy(42) and
                // decodes it again on the next iteration.
                step = fhawpw.fkqaqy(42);
            }
        }
    }
}
