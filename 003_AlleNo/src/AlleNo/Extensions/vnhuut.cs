/*
 * Takes wnrcro modulo a looked-up value and, when the result is below a looked-up bound, runs a
 * state loop. The loop formats a remainder, then returns the vnhvdv.yspvfk(0) test or delegates to
 * vnhuuu.mihkkv. Values outside the bound delegate directly. The other parameters are only passed
 * along.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuut
{
    internal static bool uqfaot(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // Reducing here limits wnrcro to below the looked-up modulus for everything that follows.
        wnrcro %= (ulong)vnhvdv.yspvfk(551);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(552)))
        {
            // When the residue falls below the threshold, the XOR changes wnrcro before the
            // remainder is computed.
            if (wnrcro % (ulong)vnhvdv.yspvfk(553) < (ulong)vnhvdv.yspvfk(554))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(555);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(556);
            int state = vnhvdv.yspvfk(4);
            int step = 7;
            // Starting from literal 7, step is XORed with a looked-up mask each pass to select the
            // outer case.
            while (true)
            {
                step ^= vnhvdv.yspvfk(856);
                switch (step)
                {
                    case 146:
                        state = vnhvdv.yspvfk(4);
                        step = 7;
                        continue;
                    case 147:
                        step = 1;
                        continue;
                    case 148:
                        switch (state)
                        {
                            case 147:
                                // Label plus suffix is counted as characters; a count at or above
                                // vnhvdv.yspvfk(6) delegates to vnhuuu.mihkkv.
                                if (string.Concat(label, vnhvdu.yspvfh(5649)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuuu.mihkkv(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = vnhvdv.yspvfk(7);
                                break;
                            case 148:
                                // The format string is a lookup; only the resulting length affects
                                // control flow.
                                label = remainder.ToString(vnhvdu.yspvfh(5758));
                                state = 1;
                                break;
                            case 149:
                                state = 7;
                                break;
                            case 150:
                                return vnhvdv.yspvfk(0) != 0;
                            // An unmatched state sets step from vnhvdv.yspvfk(0) and continues
                            // past the bottom reset.
                            default:
                                step = vnhvdv.yspvfk(0);
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(856);
                        break;
                    case 149:
                        state ^= vnhvdv.yspvfk(856);
                        break;
                }
                step = vnhvdv.yspvfk(4);
            }
        }
        return vnhuuu.mihkkv(wnrcro, wnrcrp, wnrcrq);
    }
}
