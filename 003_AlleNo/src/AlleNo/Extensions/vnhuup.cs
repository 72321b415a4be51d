/*
 * Reduces wnrcro, optionally XORs it, and, when the reduced value is under a looked-up bound, runs
 * a switch-driven loop. That loop formats a remainder into label and then returns the
 * vnhvdv.yspvfk(0) comparison or forwards everything to vnhuuq.nepktx. Values at or past the bound
 * forward immediately. Nothing in the method reads wnrcrp or wnrcrq.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuup
{
    internal static bool cbhyfd(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // This modulus bounds wnrcro for all later tests; a zero divisor would throw here.
        wnrcro %= (ulong)vnhvdv.yspvfk(531);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(42)))
        {
            // When the residue is under the threshold, the XOR alters wnrcro, and that altered
            // value is what vnhuuq.nepktx gets.
            if (wnrcro % (ulong)vnhvdv.yspvfk(532) < (ulong)vnhvdv.yspvfk(63))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(533);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(534);
            int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
            int step = vnhvdv.yspvfk(501);
            // The loop exits only through one of its two returns; the other paths keep cycling.
            while (true)
            {
                step ^= vnhvdv.yspvfk(101);
                switch (step)
                {
                    case 146:
                        step = 28;
                        continue;
                    case 147:
                        // This case resets state and step to their starting lookups, restarting
                        // the dispatch.
                        state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(109);
                        step = vnhvdv.yspvfk(501);
                        continue;
                    case 148:
                        switch (state)
                        {
                            case -145:
                                label = remainder.ToString(vnhvdu.yspvfh(6596));
                                state = vnhvab.lptpwz(135);
                                break;
                            case -144:
                                state = -5;
                                break;
                            case -143:
                                // The label and suffix length is compared against
                                // vnhvdv.yspvfk(6); when the length is too short, the state moves
                                // on instead of returning.
                                if (string.Concat(label, vnhvdu.yspvfh(6594)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuq.nepktx(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = -7;
                                break;
                            case -142:
                                return vnhvdv.yspvfk(0) != 0;
                            // An unmatched state jumps with literal 29 and skips the bottom
                            // reassignment of step.
                            default:
                                step = 29;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(1098);
                        break;
                    case 149:
                        state ^= vnhvdv.yspvfk(1098);
                        break;
                }
                step = vnhvdv.yspvfk(69);
            }
        }
        return vnhuuq.nepktx(wnrcro, wnrcrp, wnrcrq);
    }
}
