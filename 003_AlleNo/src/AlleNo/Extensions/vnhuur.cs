/*
 * Applies a looked-up modulus to wnrcro and, under a looked-up bound, steps through a state loop.
 * The loop formats a remainder and then returns the vnhvdv.yspvfk(0) comparison or passes on to
 * vnhuus.ccjnts. Anything at or over the bound passes on without the loop. The string and vnhvbw
 * parameters are forwarded unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuur
{
    internal static bool hcvtvl(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // Later comparisons and the forwarded value all use this reduced wnrcro.
        wnrcro %= (ulong)vnhvdv.yspvfk(540);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(47)))
        {
            // Only residues under the looked-up threshold trigger the XOR, which then changes the
            // value forwarded to vnhuus.ccjnts.
            if (wnrcro % (ulong)vnhvdv.yspvfk(541) < (ulong)vnhvdv.yspvfk(542))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(543);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(544);
            int state = vnhvdv.yspvfk(483);
            int step = -20;
            // There is no exit except the two returns; breaks lead to the bottom reset of step,
            // continues bypass it.
            while (true)
            {
                step ^= vnhvdv.yspvfk(996);
                switch (step)
                {
                    // Returns state and step to their initial values, so the walk begins again.
                    case -139:
                        state = vnhvdv.yspvfk(483);
                        step = -20;
                        continue;
                    case -138:
                        step = -30;
                        continue;
                    case -137:
                        switch (state)
                        {
                            case 143:
                                state = 3;
                                break;
                            case 144:
                                // The string's length is measured through ToArray().Count(), and
                                // reaching vnhvdv.yspvfk(6) hands off to vnhuus.ccjnts.
                                if (string.Concat(label, vnhvdu.yspvfh(5691)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuus.ccjnts(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 30;
                                break;
                            case 145:
                                label = remainder.ToString(vnhvdu.yspvfh(5640));
                                state = vnhvdv.yspvfk(1062);
                                break;
                            case 146:
                                // The return value comes only from a lookup, independent of all
                                // three arguments.
                                return vnhvdv.yspvfk(0) != 0;
                            default:
                                step = vnhvax.pqbjke(142);
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(1099);
                        break;
                    case -136:
                        state ^= vnhvdv.yspvfk(1099);
                        break;
                }
                step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(115);
            }
        }
        return vnhuus.ccjnts(wnrcro, wnrcrp, wnrcrq);
    }
}
