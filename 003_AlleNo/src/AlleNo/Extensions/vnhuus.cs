/*
 * Reduces wnrcro and tests it against a looked-up bound. In range, a loop formats the remainder
 * into label and either returns the vnhvdv.yspvfk(0) check or calls vnhuut.uqfaot. Out of range,
 * it calls vnhuut.uqfaot at once. wnrcrp and wnrcrq are never inspected.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuus
{
    internal static bool ccjnts(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // The divisor comes from vnhvdv.yspvfk(545); if it were zero, this line would throw.
        wnrcro %= (ulong)vnhvdv.yspvfk(545);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(546)))
        {
            // The XOR fires only for residues below the threshold, so some in-range values reach
            // the loop and the next link altered.
            if (wnrcro % (ulong)vnhvdv.yspvfk(547) < (ulong)vnhvdv.yspvfk(548))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(549);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(550);
            int state = vnhvdv.yspvfk(1062);
            int step = -1;
            // Each pass XORs step with a lookup to choose the case; the loop leaves only by
            // returning.
            while (true)
            {
                step ^= vnhvdv.yspvfk(96);
                switch (step)
                {
                    case -147:
                        switch (state)
                        {
                            case 144:
                                state = vnhvdv.yspvfk(489);
                                break;
                            case 145:
                                // A null label adds nothing in Concat, so this length test can run
                                // before label is set.
                                if (string.Concat(label, vnhvdu.yspvfh(5638)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuut.uqfaot(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 29;
                                break;
                            case 146:
                                label = remainder.ToString(vnhvdu.yspvfh(5651));
                                state = 31;
                                break;
                            case 147:
                                return vnhvdv.yspvfk(0) != 0;
                            default:
                                step = -32;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(101);
                        break;
                    case -146:
                        step = -31;
                        continue;
                    // This case resets state and step to the values set before the loop.
                    case -145:
                        state = vnhvdv.yspvfk(1062);
                        step = -1;
                        continue;
                    case -144:
                        state ^= vnhvdv.yspvfk(101);
                        break;
                }
                step = vnhvax.pqbjke(144);
            }
        }
        return vnhuut.uqfaot(wnrcro, wnrcrp, wnrcrq);
    }
}
