/*
 * Eighth and final loop link of the chain. The number is reduced modulo its divisor and passed to
 * KeyCheckExit.Exit, which adds the time-based step, when it meets the threshold. Otherwise an
 * optional XOR precedes a state machine that formats a remainder and either forwards to Exit on a
 * long enough string or returns the bool from fkgozg.fmodpn(1). The key and build time are passed
 * along untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop8
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4237);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(2222));

            // Unlike the earlier links, the handoff here goes to KeyCheckExit.Exit rather than to
            // another loop class.
            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckExit.Exit(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(4238) < (ulong)(long)fkgozg.fmodpn(876))
            {
                // The widened int sign-extends when negative, so Exit can receive a number much
                // larger than the remainder.
                pointless_number ^= (ulong)fkgozg.fmodpn(4239);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4240);
            int two = fkgozg.fmodpn(1);
            int three = -21;

            // The loop leaves only through a return. Three is XORed and reassigned on each pass to
            // pick a branch, two steps through the inner cases by XOR, and case -171 restarts
            // both.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(700);
                switch (three)
                {
                    case -171:
                        two = fkgozg.fmodpn(1);
                        three = -21;
                        continue;
                    case -170:
                        three = -27;
                        continue;
                    case -169:
                        switch (two)
                        {
                            case 180:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497879));
                                two = fkgozg.fmodpn(5);
                                break;
                            case 181:
                                two = 1;
                                break;
                            case 182:
                                // A null formatted contributes no characters, so before case 180
                                // runs only the suffix length is compared.
                                if (string.Concat(formatted, fkgozf.fmodpk(497881)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckExit.Exit(pointless_number, key, buildTime);
                                two = 3;
                                break;
                            case 183:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = -26;
                                continue;
                        }
                        advance = true;
                        break;
                    case -168:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(676);
                three = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
            }
        }
    }
}
        #endregion
