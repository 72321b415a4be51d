/*
 * Third link of the chain. The number is reduced modulo one value and passed to KeyCheckLoop4
 * unchanged in key and build time when it meets the threshold. Otherwise it may be XORed, and a
 * further remainder drives a state machine that forwards when its formatted string reaches a
 * length limit, or otherwise returns the bool from fkgozg.fmodpn(1).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop3
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4222);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(281));

            // Converting the ulong to decimal loses nothing, so the test matches an integer
            // comparison for all inputs.
            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop4.Loop(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(375) < (ulong)(long)fkgozg.fmodpn(2357))
            {
                // The XOR uses the int widened to ulong. A negative int sets the upper bits, so
                // the value forwarded later can be far larger than the remainder.
                pointless_number ^= (ulong)fkgozg.fmodpn(4223);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4224);
            int two = IronXL.Xml.Dml.CT_Camera.ifogww(79);
            int three = 6;

            // Three is XORed with the same value on every pass and then reassigned at the bottom,
            // so each pass lands on one of four branches. Two is advanced by XOR only after an
            // inner step or case 180.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(675);
                switch (three)
                {
                    case 177:
                        three = 3;
                        continue;
                    case 178:
                        two = IronXL.Xml.Dml.CT_Camera.ifogww(79);
                        three = 6;
                        continue;
                    case 179:
                        switch (two)
                        {
                            case -179:
                                two = -30;
                                break;
                            case -178:
                                // The length check counts characters of the formatted remainder
                                // plus the suffix, and a null formatted counts as empty.
                                if (string.Concat(formatted, fkgozf.fmodpk(498028)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop4.Loop(pointless_number, key, buildTime);
                                two = -1;
                                break;
                            case -177:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497793));
                                two = IronXL.Xml.Dml.CT_Camera.ifogww(78);
                                break;
                            case -176:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = fkgozg.fmodpn(1);
                                continue;
                        }
                        advance = true;
                        break;
                    case 180:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(691);
                three = fkgozg.fmodpn(0);
            }
        }
    }
}
        #endregion
