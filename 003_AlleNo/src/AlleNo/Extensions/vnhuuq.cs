/*
 * Folds wnrcro into a looked-up range and, below a looked-up bound, runs a state loop. The loop
 * formats the remainder, then either returns the vnhvdv.yspvfk(0) test or hands off to
 * vnhuur.hcvtvl. Input that fails the bound goes to vnhuur.hcvtvl directly. wnrcrp and wnrcrq are
 * carried along unread.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vnhuuq
{
    internal static bool nepktx(ulong wnrcro, string wnrcrp, vnhvbw wnrcrq)
    {
        string label = null;
        // A lookup returning zero would make this reduction throw DivideByZeroException.
        wnrcro %= (ulong)vnhvdv.yspvfk(535);
        if ((decimal)wnrcro < new decimal(vnhvdv.yspvfk(536)))
        {
            // The XOR here depends on a residue compared with a looked-up threshold; otherwise
            // wnrcro stays as reduced.
            if (wnrcro % (ulong)vnhvdv.yspvfk(537) < (ulong)vnhvdv.yspvfk(62))
            {
                wnrcro ^= (ulong)vnhvdv.yspvfk(538);
            }
            ulong remainder = wnrcro % (ulong)vnhvdv.yspvfk(539);
            int state = vnhvab.lptpwz(135);
            int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            // Step XORed with a mask at the loop head selects the outer case; state separately
            // selects the inner one.
            while (true)
            {
                step ^= vnhvdv.yspvfk(96);
                switch (step)
                {
                    case -144:
                        state = vnhvab.lptpwz(135);
                        step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        continue;
                    case -143:
                        step = -2;
                        continue;
                    case -142:
                        switch (state)
                        {
                            case -141:
                                // Because Concat maps a null label to empty, the length checked
                                // before formatting is just that of the suffix.
                                if (string.Concat(label, vnhvdu.yspvfh(6608)).ToArray().Count() >= vnhvdv.yspvfk(6))
                                {
                                    return vnhuur.hcvtvl(wnrcro, wnrcrp, wnrcrq);
                                }
                                state = vnhvam.oniyub(96);
                                break;
                            case -140:
                                state = -5;
                                break;
                            case -139:
                                // Only the formatted remainder's length is used later, so its
                                // format string governs the threshold check.
                                label = remainder.ToString(vnhvdu.yspvfh(5693));
                                state = -4;
                                break;
                            case -138:
                                return vnhvdv.yspvfk(0) != 0;
                            // Any unlisted state sets step to -1 and continues, avoiding the
                            // bottom step assignment.
                            default:
                                step = -1;
                                continue;
                        }
                        state ^= vnhvdv.yspvfk(96);
                        break;
                    case -141:
                        state ^= vnhvdv.yspvfk(96);
                        break;
                }
                step = vnhvam.oniyub(90);
            }
        }
        return vnhuur.hcvtvl(wnrcro, wnrcrp, wnrcrq);
    }
}
