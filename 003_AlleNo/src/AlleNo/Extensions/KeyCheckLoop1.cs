/*
 * First of eight near-identical links in a chain. Each link reduces the number, then either hands
 * it on to the next link or returns a fixed bool, and key and build time are passed along
 * untouched. Here the number is taken modulo one value and goes to KeyCheckLoop2 once it reaches a
 * threshold. Below the threshold, a state machine formats a further remainder and forwards again
 * if the resulting string is long enough; otherwise it returns the bool from fkgozg.fmodpn(1).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckLoop1
    {
        #region Loop
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string formatted = null;
            // After this step the value is below the divisor, and a zero divisor would throw
            // DivideByZeroException. The decimal comparison below is exact for every ulong.
            pointless_number = pointless_number % (ulong)(long)fkgozg.fmodpn(4216);
            decimal mark_as_pointless = new decimal(fkgozg.fmodpn(328));

            if ((decimal)pointless_number >= mark_as_pointless)
                return KeyCheckLoop2.Loop(pointless_number, key, buildTime);

            if (pointless_number % (ulong)(long)fkgozg.fmodpn(971) < (ulong)(long)fkgozg.fmodpn(2224))
            {
                // The int is widened to ulong, so a negative value sign-extends and flips the high
                // bits too.
                pointless_number ^= (ulong)fkgozg.fmodpn(4217);
            }

            var yet_another_pointless = pointless_number % (ulong)(long)fkgozg.fmodpn(4218);
            int two = IronXL.Xml.Dml.CT_Camera.ifogww(79);
            int three = -31;

            // The loop ends only through a return. Three is XORed on each pass to choose a branch,
            // and two picks the inner step, being XORed again after that step completes.
            while (true)
            {
                bool advance = false;
                three ^= fkgozg.fmodpn(691);
                switch (three)
                {
                    case -181:
                        three = -28;
                        continue;
                    case -180:
                        switch (two)
                        {
                            case -177:
                                formatted = yet_another_pointless.ToString(fkgozf.fmodpk(497986));
                                two = -1;
                                break;
                            case -176:
                                // string.Concat treats a null formatted as empty, so if case -177
                                // has not run yet only the suffix is counted. ToArray().Count() is
                                // the character count.
                                if (string.Concat(formatted, fkgozf.fmodpk(497988)).ToArray().Count() >= fkgozg.fmodpn(6))
                                    return KeyCheckLoop2.Loop(pointless_number, key, buildTime);
                                two = -3;
                                break;
                            case -175:
                                two = -2;
                                break;
                            case -174:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                three = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                                continue;
                        }
                        advance = true;
                        break;
                    case -179:
                        two = IronXL.Xml.Dml.CT_Camera.ifogww(79);
                        three = -31;
                        continue;
                    case -178:
                        advance = true;
                        break;
                }

                if (advance)
                    two ^= fkgozg.fmodpn(691);
                three = IronXL.Xml.Dml.CT_Camera.ifogww(81);
            }
        }
    }
}
        #endregion
