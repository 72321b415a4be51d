/*
 * Seventh link of the chain. The number is taken modulo one value and passed to KeyCheckLoop8 when
 * at or above the threshold. Otherwise it may be XORed, and a state machine formats a second
 * remainder and compares the combined string's length to decide between forwarding and returning
 * the bool from fkgozg.fmodpn(1). The key and build time pass through unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop7
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4234);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(47));

            // The comparison is exact for all ulong values because decimal holds every one of
            // them.
            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop8.Loop(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(40) < (ulong)(long)fkgozg.fmodpn(33))
            {
                pointless_number ^= (ulong)fkgozg.fmodpn(4235);
            }

            // The forwarded number stays pointless_number, and this remainder only feeds the
            // string length test.
            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4236);
            int two = fkgozg.fmodpn(394);
            int three = -25;

            // Case -172 resets both variables to their starting values. The other branches
            // continue, advance two by XOR, or return, so a return is the only way out.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(666);
                switch (three)
                {
                    case -172:
                        two = fkgozg.fmodpn(394);
                        three = -25;
                        continue;
                    case -171:
                        three = -27;
                        continue;
                    case -170:
                        switch (two)
                        {
                            case 176:
                                two = 30;
                                break;
                            case 177:
                                // If formatted is still null, only the suffix's characters are
                                // counted against fkgozg.fmodpn(6).
                                if (string.Concat(formatted, fkgozf.fmodpk(497856)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop8.Loop(pointless_number, key, buildTime);
                                two = fkgozg.fmodpn(390);
                                break;
                            case 178:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497877));
                                two = 31;
                                break;
                            case 179:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = -28;
                                continue;
                        }
                        advance = true;
                        break;
                    case -169:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(686);
                three = fkgmqm.arminl.xmyvsp(108);
            }
        }
    }
}
        #endregion
