/*
 * Applies its own modulus to wnrcro and, below its own bound, may XOR the value before formatting
 * a remainder inside a state loop. The loop then returns the boolean from vnhvdv.yspvfk(0) or
 * delegates to vnhuum.ifkoxf. Out-of-range values delegate at once. The string and vnhvbw
 * arguments travel through untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuul
{
    internal static bool xtqxmj(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // A zero result from the lookup would make this modulus throw before any branch is chosen.
        wnrcro %= (ulong)vnhvdv.yspvfk(511);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(51)))
        {
            // The XOR is applied only when the value's residue falls under a second looked-up
            // threshold, so it changes what both remainder and vnhuum.ifkoxf receive.
            if (wnrcro % (ulong)vnhvdv.yspvfk(512) < (ulong)vnhvdv.yspvfk(513))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(514);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(515);
            int state = vnhvab.lptpwz(124);
            int step = 30;
            while (true)
            {
                step ^= vnhvdv.yspvfk(1098);
                switch (step)
                {
                    // This case restores the starting state and step, so dispatch begins again
                    // from the initial pair.
                    case 146:
                        state = vnhvab.lptpwz(124);
                        step = 30;
                        continue;
                    case 147:
                        step = 24;
                        continue;
                    case 148:
                        switch (state)
                        {
                            case -145:
                                // The label only matters through its character count here; the
                                // delegate call carries wnrcro, not the label.
                                if (string.Concat(label, vnhvdu.yspvfh(6583)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuum.ifkoxf(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = -4;
                                break;
                            case -144:
                                label = remainder.ToString(vnhvdu.yspvfh(6532));
                                state = -31;
                                break;
                            case -143:
                                state = vnhvam.oniyub(91);
                                break;
                            case -142:
                                return vnhvdv.yspvfk(0) != 0;
                            // Unmatched states set step to a looked-up value and skip the bottom
                            // reassignment, so the next head-of-loop XOR picks the outer case.
                            default:
                                step = vnhvdv.yspvfk(1035);
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(101);
                        break;
                    case 149:
                        state ^= vnhvdv.yspvfk(101);
                        break;
                }
                step = vnhvdv.yspvfk(658);
            }
        }
        return vnhuum.ifkoxf(wnrcro, wnrcrp, wnrcrq);
    }
}
