/*
 * Reduces the value, tests it against a table threshold and otherwise runs a small XOR-keyed state
 * machine. That machine either returns a table flag or delegates to fhawml.rxlxjl with the same
 * three arguments. Its tables are reached through fhawrd, fhawrc, fhawop and fhawds.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class fhawmk
    {
        internal static bool ahjuqy(ulong value, string text, fhawpe context)
        {
            value %= (ulong)(long)fhawrd.mftaav(970);
            if ((decimal)value >= fhawrd.mftaav(61))
            {
                return fhawml.rxlxjl(value, text, context);
            }
            if (value % (ulong)(long)fhawrd.mftaav(36) < (ulong)(long)fhawrd.mftaav(971))
            {
                // Under the default unchecked context, casting a negative int key to ulong
                // sign-extends it, so the XOR can flip the upper 32 bits of value as well as the
                // lower ones.
                value ^= (ulong)fhawrd.mftaav(972);
            }
            ulong remainder = value % (ulong)(long)fhawrd.mftaav(973);
            string digits = null;
            int state = fhawop.cvoqcl(44);
            int step = -12;
            while (true)
            {
                step ^= fhawrd.mftaav(1026);
                switch (step)
                {
                    case -75:
                        step = -7;
                        continue;

                    case -74:
                        // Resetting state and step restarts the machine from its first dispatch,
                        // while value and remainder keep what was computed before the loop.
                        state = fhawop.cvoqcl(44);
                        step = -12;
                        continue;

                    case -73:
                        switch (state)
                        {
                            case -81:
                                digits = remainder.ToString(fhawrc.mftaas(1680));
                                state = fhawds.jbcdob(40);
                                break;

                            case -80:
                                state = -5;
                                break;

                            case -79:
                                // If digits is still null, concatenation treats it as empty, so
                                // the count then covers only the appended table string.
                                if ((digits + fhawrc.mftaas(1682)).ToArray().Count() >= fhawrd.mftaav(6))
                                {
                                    return fhawml.rxlxjl(value, text, context);
                                }
                                state = -7;
                                break;

                            case -78:
                                return fhawrd.mftaav(0) != 0;

                            default:
                                step = -6;
                                continue;
                        }
                        state ^= fhawrd.mftaav(47);
                        break;

                    case -72:
                        state ^= fhawrd.mftaav(47);
                        break;
                }
                step = fhawds.jbcdob(19);
            }
        }
    }
}
