/*
 * Narrows wnrcro with a looked-up modulus and gates a state loop on a looked-up bound. Inside, the
 * remainder is formatted into label, whose combined length with a suffix decides between returning
 * the vnhvdv.yspvfk(0) test and calling vnhuun.ihlccy. The same call is made when the bound check
 * fails. wnrcrp and wnrcrq are forwarded unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuum
{
    internal static bool ifkoxf(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // Reducing first keeps every comparison below working on a value smaller than the modulus.
        wnrcro %= (ulong)vnhvdv.yspvfk(516);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(517)))
        {
            // Residue and threshold are both looked up; only when the residue is lower does the
            // XOR change wnrcro.
            if (wnrcro % (ulong)vnhvdv.yspvfk(518) < (ulong)vnhvdv.yspvfk(519))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(520);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(521);
            int state = vnhvdv.yspvfk(489);
            int step = 24;
            // Each pass XORs step with one looked-up mask, and that choice selects which outer
            // case runs.
            while (true)
            {
                step ^= vnhvdv.yspvfk(96);
                switch (step)
                {
                    case 148:
                        state = vnhvdv.yspvfk(489);
                        step = 24;
                        continue;
                    case 149:
                        step = 26;
                        continue;
                    case 150:
                        switch (state)
                        {
                            case 144:
                                // ToArray().Count() on a string yields its length, so this
                                // compares label plus suffix against the vnhvdv.yspvfk(6)
                                // threshold.
                                if (string.Concat(label, vnhvdu.yspvfh(6530)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuun.ihlccy(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = 28;
                                break;
                            case 145:
                                label = remainder.ToString(vnhvdu.yspvfh(6544));
                                state = vnhvdv.yspvfk(658);
                                break;
                            case 146:
                                state = 29;
                                break;
                            case 147:
                                // This result depends on a looked-up value only, never on the
                                // arguments.
                                return vnhvdv.yspvfk(0) != 0;
                            default:
                                step = 27;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(96);
                        break;
                    case 151:
                        state ^= vnhvdv.yspvfk(96);
                        break;
                }
                step = vnhvdv.yspvfk(1035);
            }
        }
        return vnhuun.ihlccy(wnrcro, wnrcrp, wnrcrq);
    }
}
