/*
 * Second link of the chain, with the same shape as the first. The number is reduced modulo its own
 * divisor and forwarded to KeyCheckLoop3 when it reaches the threshold. Otherwise it may be XORed,
 * a remainder of it is formatted inside a state machine, and the string length decides between
 * forwarding and returning the bool from fkgozg.fmodpn(1). The key and build time are never read
 * here, only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop2
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            // The result is smaller than the divisor, so the threshold test below can only forward
            // values in the upper part of that range.
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4219);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(2220));

            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop3.Loop(pointless_number, key, buildTime);

            // Only numbers whose remainder falls under the second value get XORed. The rest keep
            // their reduced value.
            if (pointless_number % (ulong)(long)fkgozg.fmodpn(1431) < (ulong)(long)fkgozg.fmodpn(36))
            {
                pointless_number ^= (ulong)fkgozg.fmodpn(4220);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4221);
            int two = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            int three = fkgozg.fmodpn(393);

            // The only way out is a return in the inner switch: either forwarding to KeyCheckLoop3
            // or the fixed bool. Case 172 restores both start values, so the machine can restart
            // from its initial state.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(673);
                switch (three)
                {
                    case 172:
                        two = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        three = fkgozg.fmodpn(393);
                        continue;
                    case 173:
                        switch (two)
                        {
                            case -175:
                                two = -7;
                                break;
                            case -174:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(498009));
                                two = fkgoyw.gvfngo(89);
                                break;
                            case -173:
                                // If formatted is still null it contributes nothing to the
                                // concatenation, and only the suffix length is compared with
                                // fkgozg.fmodpn(6).
                                if (string.Concat(formatted, fkgozf.fmodpk(498011)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop3.Loop(pointless_number, key, buildTime);
                                two = -4;
                                break;
                            case -172:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = 26;
                                continue;
                        }
                        advance = true;
                        break;
                    case 174:
                        three = 24;
                        continue;
                    case 175:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(542);
                three = fkgozg.fmodpn(427);
            }
        }
    }
}
        #endregion
