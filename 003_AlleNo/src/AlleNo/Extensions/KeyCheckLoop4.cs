/*
 * Fourth link of the chain. The number is taken modulo its divisor and goes on to KeyCheckLoop5
 * once at or above the threshold. Otherwise an optional XOR is applied, a second remainder is
 * formatted by a state machine, and the combined string length picks between forwarding and the
 * fixed bool from fkgozg.fmodpn(1). The key and build time are untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop4
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            // From here on the value is always below the divisor. A divisor of zero would raise
            // DivideByZeroException.
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4225);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(322));

            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop5.Loop(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(879) < (ulong)(long)fkgozg.fmodpn(354))
            {
                pointless_number ^= (ulong)fkgozg.fmodpn(4226);
            }

            // This remainder is only ever formatted to a string for the length test, while the
            // forwarded number is pointless_number itself.
            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4227);
            int two = fkgozg.fmodpn(8);
            int three = -13;

            // Every branch either continues, falls through to the XOR of two, or returns, so the
            // loop has no exit except a return. Case -168 resets both variables to their start
            // values.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(709);
                switch (three)
                {
                    case -170:
                        three = -4;
                        continue;
                    case -169:
                        switch (two)
                        {
                            case 174:
                                two = 7;
                                break;
                            case 175:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497795));
                                two = fkgozg.fmodpn(393);
                                break;
                            case 176:
                                // A null formatted adds no characters, so if case 175 has not run
                                // yet, only the suffix decides the result.
                                if (string.Concat(formatted, fkgozf.fmodpk(497797)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop5.Loop(pointless_number, key, buildTime);
                                two = 24;
                                break;
                            case 177:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(109);
                                continue;
                        }
                        advance = true;
                        break;
                    case -168:
                        two = fkgozg.fmodpn(8);
                        three = -13;
                        continue;
                    case -167:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(501);
                three = IronXL.Xml.Dml.CT_Camera.ifogww(77);
            }
        }
    }
}
        #endregion
