/*
 * Reduces wnrcro by a looked-up modulus. When the result is under a looked-up bound, it runs a
 * state loop over a formatted remainder. That loop ends either in the boolean built from
 * vnhvdv.yspvfk(0) or in a hand-off to vnhuul.xtqxmj; larger values go straight to that hand-off.
 * wnrcrp and wnrcrq are never read here, only passed on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuk
{
    internal static bool ugcwon(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // Every later test and the next link see this reduced value; a zero modulus would throw
        // DivideByZeroException.
        wnrcro %= (ulong)vnhvdv.yspvfk(506);
        // The decimal comparison is exact for any ulong, so values at or above the bound skip the
        // loop entirely.
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(488)))
        {
            if (wnrcro % (ulong)vnhvdv.yspvfk(507) < (ulong)vnhvdv.yspvfk(508))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(509);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(510);
            int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            int step = vnhvdv.yspvfk(1);
            // The loop leaves only through its two returns; a break resets step at the bottom,
            // while a continue skips that reset.
            while (true)
            {
                step ^= vnhvdv.yspvfk(101);
                switch (step)
                {
                    case 140:
                        switch (state)
                        {
                            case -138:
                                state = -3;
                                break;
                            case -137:
                                label = remainder.ToString(vnhvdu.yspvfh(6572));
                                state = -13;
                                break;
                            case -136:
                                // Concat treats a null label as empty, so until the formatting
                                // case has run, the count covers just the looked-up suffix.
                                if (string.Concat(label, vnhvdu.yspvfh(6570)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuul.xtqxmj(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = -14;
                                break;
                            case -135:
                                return vnhvdv.yspvfk(0) != 0;
                            default:
                                step = 0;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(1098);
                        break;
                    case 141:
                        step = 3;
                        continue;
                    case 142:
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        step = vnhvdv.yspvfk(1);
                        continue;
                    case 143:
                        state ^= vnhvdv.yspvfk(1098);
                        break;
                }
                step = vnhvdv.yspvfk(5);
            }
        }
        return vnhuul.xtqxmj(wnrcro, wnrcrp, wnrcrq);
    }
}
