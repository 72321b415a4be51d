/*
 * Sixth link of the chain. It reduces the number modulo its divisor and hands it to KeyCheckLoop7
 * at or above the threshold. Below the threshold, an optional XOR is followed by a state machine
 * that formats a remainder and forwards when the string is long enough, or else returns the fixed
 * bool from fkgozg.fmodpn(1). The key and build time only pass through.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop6
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            // Afterwards the value is below the divisor, and a zero divisor would throw.
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4231);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(3100));

            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop7.Loop(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(48) < (ulong)(long)fkgozg.fmodpn(582))
            {
                // The int operand is sign-extended when widened, so a negative value also sets the
                // high 32 bits.
                pointless_number ^= (ulong)fkgozg.fmodpn(4232);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4233);
            int two = fkgozg.fmodpn(8);
            int three = 2;

            // The loop exits only by returning, either by forwarding to KeyCheckLoop7 or by
            // returning the fixed bool. Two is XORed after each inner step, and case 173 restarts
            // both variables.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(690);
                switch (three)
                {
                    case 171:
                        three = fkgozg.fmodpn(20);
                        continue;
                    case 172:
                        switch (two)
                        {
                            case 180:
                                // Concat with a null formatted yields just the suffix, and Count()
                                // over the char array is the string's length.
                                if (string.Concat(formatted, fkgozf.fmodpk(497837)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop7.Loop(pointless_number, key, buildTime);
                                two = 4;
                                break;
                            case 181:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497854));
                                two = 7;
                                break;
                            case 182:
                                two = fkgozg.fmodpn(4);
                                break;
                            case 183:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = 1;
                                continue;
                        }
                        advance = true;
                        break;
                    case 173:
                        two = fkgozg.fmodpn(8);
                        three = 2;
                        continue;
                    case 174:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(700);
                three = fkgozg.fmodpn(1);
            }
        }
    }
}
        #endregion
