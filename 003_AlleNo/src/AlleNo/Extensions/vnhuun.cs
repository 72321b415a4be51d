/*
 * Takes wnrcro modulo a looked-up value and, for results under a looked-up bound, drives a state
 * machine. That machine formats a remainder and either returns the vnhvdv.yspvfk(0) comparison or
 * passes control to vnhuuo.ddxvuj. Otherwise it passes control there directly. The other two
 * parameters are only forwarded.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuun
{
    internal static bool ihlccy(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // The modulus comes from vnhvdv.yspvfk(522); zero there would raise DivideByZeroException.
        wnrcro %= (ulong)vnhvdv.yspvfk(522);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(501)))
        {
            // This second residue test uses a literal-index lookup as its threshold; passing it
            // leaves wnrcro unchanged.
            if (wnrcro % (ulong)vnhvdv.yspvfk(523) < (ulong)vnhvdv.yspvfk(17))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(524);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(525);
            int state = vnhvax.pqbjke(142);
            int step = vnhvam.oniyub(91);
            // Both state and step start from lookups, and the loop is left only by one of the two
            // returns.
            while (true)
            {
                step ^= vnhvdv.yspvfk(1099);
                switch (step)
                {
                    case -144:
                        state = vnhvax.pqbjke(142);
                        step = vnhvam.oniyub(91);
                        continue;
                    case -143:
                        step = -3;
                        continue;
                    case -142:
                        switch (state)
                        {
                            case -148:
                                state = -29;
                                break;
                            case -147:
                                // A null label counts as zero characters in Concat, so reaching
                                // this case first measures the suffix alone.
                                if (string.Concat(label, vnhvdu.yspvfh(6638)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuo.ddxvuj(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = -32;
                                break;
                            case -146:
                                label = remainder.ToString(vnhvdu.yspvfh(6651));
                                state = -30;
                                break;
                            case -145:
                                return vnhvdv.yspvfk(0) != 0;
                            // Any state outside the listed cases jumps with a literal step value
                            // that bypasses the bottom reset.
                            default:
                                step = -4;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(96);
                        break;
                    case -141:
                        state ^= vnhvdv.yspvfk(96);
                        break;
                }
                step = vnhvab.lptpwz(124);
            }
        }
        return vnhuuo.ddxvuj(wnrcro, wnrcrp, wnrcrq);
    }
}
