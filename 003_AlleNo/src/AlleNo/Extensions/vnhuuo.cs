/*
 * Brings wnrcro under a looked-up modulus and checks it against a looked-up bound. Only in range
 * does it enter a loop that formats a remainder and then either returns the vnhvdv.yspvfk(0) test
 * or calls vnhuup.cbhyfd. Out-of-range input calls vnhuup.cbhyfd straight away. wnrcrp and wnrcrq
 * pass through unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuo
{
    internal static bool ddxvuj(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        wnrcro %= (ulong)vnhvdv.yspvfk(526);
        // Decimal makes the ulong-versus-int comparison exact with no sign or overflow issue.
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(48)))
        {
            if (wnrcro % (ulong)vnhvdv.yspvfk(527) < (ulong)vnhvdv.yspvfk(528))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(529);
            }
            // The remainder uses yet another looked-up divisor and is only read when label is
            // built from it.
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(530);
            int state = vnhvdv.yspvfk(658);
            int step = 30;
            while (true)
            {
                step ^= vnhvdv.yspvfk(484);
                switch (step)
                {
                    // Restores the initial state and step, so the state walk starts over.
                    case 139:
                        state = vnhvdv.yspvfk(658);
                        step = 30;
                        continue;
                    case 140:
                        switch (state)
                        {
                            case 144:
                                // Only the formatted length of remainder is used later, in the
                                // threshold check.
                                label = remainder.ToString(vnhvdu.yspvfh(6649));
                                state = 29;
                                break;
                            case 145:
                                state = 30;
                                break;
                            case 146:
                                if (string.Concat(label, vnhvdu.yspvfh(6647)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuup.cbhyfd(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 28;
                                break;
                            case 147:
                                return vnhvdv.yspvfk(0) != 0;
                            // A state miss sets step from a lookup and continues, so the next XOR
                            // at the top chooses the outer case.
                            default:
                                step = vnhvdv.yspvfk(501);
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(96);
                        break;
                    case 141:
                        step = 29;
                        continue;
                    case 142:
                        state ^= vnhvdv.yspvfk(96);
                        break;
                }
                step = vnhvdv.yspvfk(1062);
            }
        }
        return vnhuup.cbhyfd(wnrcro, wnrcrp, wnrcrq);
    }
}
