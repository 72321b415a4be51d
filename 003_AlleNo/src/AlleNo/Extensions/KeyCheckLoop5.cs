/*
 * Fifth link of the chain. The number is reduced modulo one value and forwarded to KeyCheckLoop6
 * with key and build time as received when it meets the threshold. Otherwise it may be XORed, and
 * a state machine formats a further remainder and either forwards on a long enough string or
 * returns the bool from fkgozg.fmodpn(1).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop5
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4228);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(298));

            // The decimal conversion is exact for every ulong, so no value near the top of the
            // range is misjudged.
            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop6.Loop(pointless_number, key, buildTime);

            // This uses the same divisor as KeyCheckLoop4 but a different limit, so the set of
            // numbers that get XORed differs between the two links.
            if (pointless_number % (ulong)(long)fkgozg.fmodpn(879) < (ulong)(long)fkgozg.fmodpn(581))
            {
                pointless_number ^= (ulong)fkgozg.fmodpn(4229);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4230);
            int two = fkgozg.fmodpn(5);
            int three = 29;

            // Three is XORed at the top of each pass and reassigned at the bottom, so branches are
            // picked in sequence. Case 182 restores the initial values of both variables.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(709);
                switch (three)
                {
                    case 180:
                        switch (two)
                        {
                            case 173:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497814));
                                two = 1;
                                break;
                            case 174:
                                // Null formatted counts as an empty string here, and the length
                                // compared is the number of characters in the concatenation.
                                if (string.Concat(formatted, fkgozf.fmodpk(497816)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop6.Loop(pointless_number, key, buildTime);
                                two = 31;
                                break;
                            case 175:
                                two = 0;
                                break;
                            case 176:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = 28;
                                continue;
                        }
                        advance = true;
                        break;
                    case 181:
                        three = fkgozg.fmodpn(855);
                        continue;
                    case 182:
                        two = fkgozg.fmodpn(5);
                        three = 29;
                        continue;
                    case 183:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(691);
                three = fkgozg.fmodpn(456);
            }
        }
    }
}
        #endregion
